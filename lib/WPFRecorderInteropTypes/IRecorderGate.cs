using System;
using WPFRecorderInteropTypes.DataTypes;
using WPFRecorderInteropTypes.EventArg;

namespace WPFRecorderInteropTypes
{
    /// <summary>
    /// Managed face of the native recorder: capture settings, window masking and the SDK's error
    /// and volume notifications.
    /// </summary>
    public interface IRecorderGate
    {
        event EventHandler<SDKErrorEventArgs> SDKErrorRaised;
        event EventHandler<VolumeUpdatedArgs> SystemVolumeUpdated;
        event EventHandler<VolumeUpdatedArgs> MicrophoneVolumeUpdated;

        void Initialize(IntPtr hinstance);
        void SetCaptureCamera(bool enable);
        void SetCaptureMicrophone(bool enable);
        void SetRecordingRect(System.Drawing.Rectangle rect);
        void SetScreenMaxFrameRate(int frameRate);
        void SetScreenEncoder(ScreenEncoderMode mode);
        bool CanAccessMicrophone();
        bool MaskWindow(IntPtr hwnd, bool isMaskWindow);
        bool IsWindowMaskingAvailable();
    }
}
