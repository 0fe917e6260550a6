/*
 * Webcam failure kinds, where weNone (0) means no error.
 */
namespace CamtasiaRecorder.ErrorHandler
{
    public enum WebcamError
    {
        weNone,
        weAVINotSupported,
        weNoWebcamAvailable,
        weCanNotChangeDevice,
        weCanNotAccessWebcam,
        weInvalidParam,
        weCanNotGetDimension
    }
}
