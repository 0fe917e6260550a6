/*
 * Routes a show-or-stop request for the camera preview to the matching native RecorderSDK call,
 * passing the host window handle straight through.
 */
using System;
using ZALVINO;

namespace CamtasiaRecorder.Camera
{
    /// <summary>
    /// Starts and stops the native camera preview inside a host window.
    /// </summary>
    public class CameraPreviewController
    {
        /// <summary>
        /// True shows and false stops; nothing is cached, so each call reaches the SDK even when
        /// the flag is unchanged.
        /// </summary>
        public void UpdateCameraPreview(bool isVisible, IntPtr previewHwnd)
        {
            if (isVisible)
            {
                ShowCameraPreview(previewHwnd);
            }
            else
            {
                StopCameraPreview(previewHwnd);
            }
        }

        public void ShowCameraPreview(IntPtr previewHwnd)
        {
            RecorderSDK.CameraPreview_Show(previewHwnd);
        }

        public void StopCameraPreview(IntPtr previewHwnd)
        {
            RecorderSDK.CameraPreview_Stop(previewHwnd);
        }
    }
}
