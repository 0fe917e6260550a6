// Stand-in for the native recorder SDK's types (ZALVINO, also named GGRECORDER), which the recorder gate (013) reaches through pointers.
using System;

namespace ZALVINO
{
    public struct HINSTANCE__
    {
    }

    public struct HWND__
    {
    }

    public enum recorderSDKError
    {
        cerrNone
    }

    public enum webcamSDKError
    {
        wseNone
    }

    public enum trecSDKError
    {
        tseNone
    }

    public enum ScreenRecordingCallbackMode
    {
        ScreenRecording_AUTO_SWITCH,
        ScreenRecording_FORCE_USE_DIRECTX
    }

    public unsafe struct MouseHook
    {
        public HINSTANCE__* Hinstance;
    }

    public unsafe struct KeyboardHook
    {
        public HINSTANCE__* Hinstance;
    }

    public struct ScreenSettings
    {
        public int OffsetX;
        public int OffsetY;
        public int Width;
        public int Height;
        public int MaxFrameRate;
        public ScreenRecordingCallbackMode CallbackMode;
    }

    public struct RecorderSettings
    {
        public bool CaptureCamera;
        public bool CaptureMicrophone;
        public ScreenSettings Screen;
        public ScreenSettings ScreenCopy;
    }

    public struct RecorderCallbackAdaptor
    {
        public IntPtr RecorderError;
        public IntPtr WebcamError;
        public IntPtr TrecError;
    }

    public struct AudioPeakListener
    {
        public IntPtr VolumeUpdated;
    }

    public unsafe struct RecorderManager
    {
        public RecorderSettings* Settings;
        public RecorderCallbackAdaptor* Listener;
        public AudioPeakListener* PeakListener;
    }

    public struct WindowMasker
    {
    }
}
