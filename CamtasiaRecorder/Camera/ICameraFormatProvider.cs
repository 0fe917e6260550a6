/*
 * Looks up the list of formats supported by the camera with the given id.
 */
using System.Collections.Generic;
using WPFRecorderInteropTypes.DataTypes;

namespace CamtasiaRecorder.Camera
{
    public interface ICameraFormatProvider
    {
        List<CameraFormat> RetrieveCameraFormats(string cameraId);
    }
}
