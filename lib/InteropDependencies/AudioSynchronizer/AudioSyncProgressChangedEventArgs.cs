/*
 * Carries one progress value for AudioSyncProgressChanged, set once in the constructor; no range
 * is enforced.
 */
using System;

namespace InteropDependencies.AudioSynchronizer
{
    public class AudioSyncProgressChangedEventArgs : EventArgs
    {
        public AudioSyncProgressChangedEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; }
    }
}
