// Stand-in for the native editor engine: the bridge between the editor and its player. It keeps the
// callbacks that the bridge gate registers and calls them on play state and time changes and on
// high-frame-rate media.
using System;

namespace EditorMediaLib
{
    public unsafe struct IBridge
    {
        private IntPtr _playStateChanged;
        private IntPtr _playTimeChanged;
        private IntPtr _filterThumbnailLoaded;
        private IntPtr _backgroundThumbnailLoaded;
        private IntPtr _highFrameRateMediaAdded;

        public static IBridge* Create()
        {
            return Module1.New<IBridge>();
        }

        public void SetCallbacks(IntPtr playStateChanged, IntPtr playTimeChanged, IntPtr filterThumbnailLoaded,
            IntPtr backgroundThumbnailLoaded, IntPtr highFrameRateMediaAdded)
        {
            _playStateChanged = playStateChanged;
            _playTimeChanged = playTimeChanged;
            _filterThumbnailLoaded = filterThumbnailLoaded;
            _backgroundThumbnailLoaded = backgroundThumbnailLoaded;
            _highFrameRateMediaAdded = highFrameRateMediaAdded;
        }

        public void RaisePlayStateChanged(bool isPlaying)
        {
            if (_playStateChanged != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<byte, void>)_playStateChanged)(isPlaying ? (byte)1 : (byte)0);
        }

        public void RaisePlayTimeChanged(long time)
        {
            if (_playTimeChanged != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<long, void>)_playTimeChanged)(time);
        }

        /// <summary>
        /// Asks whether to adjust the editing rate; the answer to "remember this choice" comes back
        /// through rememberSelection.
        /// </summary>
        public bool AskHighFrameRateMediaAdded(ref bool rememberSelection, int priorEditingRate, int potentialNewEditingRate)
        {
            if (_highFrameRateMediaAdded == IntPtr.Zero)
                return false;
            bool remember = rememberSelection;
            bool adjust = ((delegate* unmanaged[Cdecl]<bool*, int, int, byte>)_highFrameRateMediaAdded)(&remember, priorEditingRate, potentialNewEditingRate) != 0;
            rememberSelection = remember;
            return adjust;
        }
    }
}
