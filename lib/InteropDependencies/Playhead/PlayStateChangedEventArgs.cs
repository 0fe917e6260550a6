/*
 * Carries whether playback is running after a play state change.
 */
using System;

namespace InteropDependencies.Playhead
{
    public class PlayStateChangedEventArgs : EventArgs
    {
        public bool IsPlaying { get; set; }
    }
}
