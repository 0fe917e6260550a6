// Stand-in for the native editor engine: the project manager. It keeps the callbacks that the gates
// register and calls them when the engine reports audio sync or an edit rate change.
using System;

namespace EditorMediaLib
{
    public unsafe struct IProjectManager
    {
        private IntPtr _audioSyncStarted;
        private IntPtr _audioSyncProgressChanged;
        private IntPtr _audioSyncFinished;
        private IntPtr _editRateChanged;
        private IntPtr _openInProductAD;

        public static IProjectManager* Create()
        {
            return Module1.New<IProjectManager>();
        }

        public void SetAudioSyncCallbacks(IntPtr started, IntPtr progressChanged, IntPtr finished)
        {
            _audioSyncStarted = started;
            _audioSyncProgressChanged = progressChanged;
            _audioSyncFinished = finished;
        }

        public void SetEditRateChangedCallback(IntPtr editRateChanged)
        {
            _editRateChanged = editRateChanged;
        }

        public void SetInProductADCallback(IntPtr openDialog)
        {
            _openInProductAD = openDialog;
        }

        public void RaiseAudioSyncStarted()
        {
            if (_audioSyncStarted != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<void>)_audioSyncStarted)();
        }

        public void RaiseAudioSyncProgressChanged(int progress)
        {
            if (_audioSyncProgressChanged != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<int, void>)_audioSyncProgressChanged)(progress);
        }

        public void RaiseAudioSyncFinished(int status)
        {
            if (_audioSyncFinished != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<int, void>)_audioSyncFinished)(status);
        }

        public void RaiseEditRateChanged(int numerator, int denominator)
        {
            var rate = new boost.rational(numerator, denominator);
            if (_editRateChanged != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<boost.rational*, void>)_editRateChanged)(&rate);
        }
    }
}
