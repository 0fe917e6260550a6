// Stand-in for the native editor engine: the encode library's transcoding service behind the
// transcoding interop. It plays and stops, and calls the progress and error callbacks it was made with.
using System;
using System.Runtime.InteropServices;

namespace EncodeLib
{
    public unsafe struct TranscodingService
    {
        private IntPtr _progress;
        private IntPtr _renderError;
        private IntPtr _encodeError;

        public bool IsPlaying;

        public static TranscodingService* Last;

        public static TranscodingService* Create(IntPtr progress, IntPtr renderError, IntPtr encodeError)
        {
            Last = Module1.New<TranscodingService>();
            Last->_progress = progress;
            Last->_renderError = renderError;
            Last->_encodeError = encodeError;
            return Last;
        }

        public static void Release(TranscodingService* service)
        {
            Marshal.FreeHGlobal((IntPtr)service);
        }

        public void Play()
        {
            IsPlaying = true;
        }

        public void Stop()
        {
            IsPlaying = false;
        }

        public void RaiseProgress(int progress)
        {
            ((delegate* unmanaged[Cdecl]<int, void>)_progress)(progress);
        }

        public void RaiseRenderError(int errorCode, string message)
        {
            ((delegate* unmanaged[Cdecl]<int, NativeInterop.NativeString*, void>)_renderError)(errorCode, NativeInterop.NativeString.Create(message));
        }

        public void RaiseEncodeError(int errorCode)
        {
            ((delegate* unmanaged[Cdecl]<int, void>)_encodeError)(errorCode);
        }
    }
}
