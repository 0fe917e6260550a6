// Stand-in for the native recorder SDK's functions (ZALVINO, also named GGRECORDER): it keeps the settings it is given in
// native memory, hands out the screen settings as a copy that takes effect when set back, and calls the registered volume
// callback when a test or an example raises a peak.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZALVINO
{
    public static unsafe class RecorderSDK
    {
        private static readonly List<IntPtr> Managers = new List<IntPtr>();
        private static readonly HashSet<IntPtr> MaskedWindows = new HashSet<IntPtr>();

        /// <summary>
        /// True when no audio capture device can be opened; a test may set it.
        /// </summary>
        public static bool NoAudioInputDevice =
            !Directory.Exists("/dev/snd") || !Directory.EnumerateFiles("/dev/snd", "pcmC*c").Any();

        private static T* New<T>() where T : unmanaged
        {
            var p = (T*)Marshal.AllocHGlobal(sizeof(T));
            *p = default;
            return p;
        }

        public static void Native_delete(void* p) => Marshal.FreeHGlobal((IntPtr)p);

        public static MouseHook* MouseHook_ctor() => New<MouseHook>();

        public static void MouseHook_SetHinstance(MouseHook* hook, HINSTANCE__* hinstance) => hook->Hinstance = hinstance;

        public static KeyboardHook* KeyboardHook_ctor() => New<KeyboardHook>();

        public static void KeyboardHook_SetHinstance(KeyboardHook* hook, HINSTANCE__* hinstance) => hook->Hinstance = hinstance;

        public static RecorderSettings* RecorderSettings_ctor() => New<RecorderSettings>();

        public static void RecorderSettings_SetCaptureCamera(RecorderSettings* settings, bool enable) => settings->CaptureCamera = enable;

        public static void RecorderSettings_SetCaptureMicrophone(RecorderSettings* settings, bool enable) => settings->CaptureMicrophone = enable;

        public static ScreenSettings* RecorderSettings_GetScreenSettings(RecorderSettings* settings)
        {
            settings->ScreenCopy = settings->Screen;
            return &settings->ScreenCopy;
        }

        public static void RecorderSettings_SetScreenSettings(RecorderSettings* settings, ScreenSettings* screen) => settings->Screen = *screen;

        public static void ScreenSettings_SetOffsetX(ScreenSettings* screen, int value) => screen->OffsetX = value;

        public static void ScreenSettings_SetOffsetY(ScreenSettings* screen, int value) => screen->OffsetY = value;

        public static void ScreenSettings_SetWidth(ScreenSettings* screen, int value) => screen->Width = value;

        public static void ScreenSettings_SetHeight(ScreenSettings* screen, int value) => screen->Height = value;

        public static void ScreenSettings_SetMaxFrameRate(ScreenSettings* screen, int value) => screen->MaxFrameRate = value;

        public static void ScreenSettings_SetScreenRecordingCallbackMode(ScreenSettings* screen, ScreenRecordingCallbackMode mode) => screen->CallbackMode = mode;

        public static bool AudioRecordingSource_CanNotInit() => NoAudioInputDevice;

        public static WindowMasker* WindowMasker_ctor() => New<WindowMasker>();

        public static bool WindowMasker_IsWindowSupported(WindowMasker* masker) => true;

        public static bool WindowMasker_MaskWindow(WindowMasker* masker, HWND__* hwnd, bool isMaskWindow)
        {
            if (hwnd == null)
            {
                return false;
            }
            lock (MaskedWindows)
            {
                return isMaskWindow ? MaskedWindows.Add((IntPtr)hwnd) : MaskedWindows.Remove((IntPtr)hwnd);
            }
        }

        // The window the camera preview is drawn into, or zero when no preview is shown.
        private static IntPtr CameraPreviewWindow;

        public static void CameraPreview_Show(IntPtr hwnd)
        {
            if (hwnd != IntPtr.Zero)
            {
                CameraPreviewWindow = hwnd;
            }
        }

        public static void CameraPreview_Stop(IntPtr hwnd)
        {
            if (CameraPreviewWindow == hwnd)
            {
                CameraPreviewWindow = IntPtr.Zero;
            }
        }

        public static RecorderManager* RecorderManager_ctor(RecorderSettings* settings)
        {
            var manager = New<RecorderManager>();
            manager->Settings = settings;
            lock (Managers)
            {
                Managers.Add((IntPtr)manager);
            }
            return manager;
        }

        /// <summary>
        /// Settings of the most recently created recorder manager, for a test or an example to read back.
        /// </summary>
        public static RecorderSettings CurrentSettings()
        {
            lock (Managers)
            {
                return *((RecorderManager*)Managers.Last())->Settings;
            }
        }

        public static void RecorderManager_dtor(RecorderManager* manager)
        {
            lock (Managers)
            {
                Managers.Remove((IntPtr)manager);
            }
            Native_delete(manager);
        }

        public static RecorderCallbackAdaptor* RecorderCallbackAdaptor_ctor(IntPtr recorderError, IntPtr webcamError, IntPtr trecError)
        {
            var adaptor = New<RecorderCallbackAdaptor>();
            adaptor->RecorderError = recorderError;
            adaptor->WebcamError = webcamError;
            adaptor->TrecError = trecError;
            return adaptor;
        }

        public static void RecorderManager_AddListener(RecorderManager* manager, RecorderCallbackAdaptor* listener) => manager->Listener = listener;

        public static AudioPeakListener* AudioPeakListener_ctor(IntPtr volumeUpdated)
        {
            var listener = New<AudioPeakListener>();
            listener->VolumeUpdated = volumeUpdated;
            return listener;
        }

        public static void RecorderManager_AddPeakListener(RecorderManager* manager, AudioPeakListener* listener) => manager->PeakListener = listener;

        public static void RaiseVolume(int volume, bool isSystemAudio)
        {
            var listeners = new List<AudioPeakListener>();
            lock (Managers)
            {
                foreach (RecorderManager* m in Managers)
                    if (m->PeakListener != null)
                        listeners.Add(*m->PeakListener);
            }
            foreach (var l in listeners)
                ((delegate* unmanaged[Stdcall]<int, byte, void>)l.VolumeUpdated)(volume, isSystemAudio ? (byte)1 : (byte)0);
        }
    }
}
