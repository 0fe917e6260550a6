/*
 * Carries the new play time as a long, whose unit the code does not state.
 */
using System;

namespace InteropDependencies.Playhead
{
    public class PlayTimeChangedEventArgs : EventArgs
    {
        public long Time { get; set; }
    }
}
