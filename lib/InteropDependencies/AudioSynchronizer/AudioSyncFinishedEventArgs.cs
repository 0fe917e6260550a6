/*
 * Carries the outcome of an audio sync run; Status is fixed at construction and is read-only.
 */
using System;

namespace InteropDependencies.AudioSynchronizer
{
    public class AudioSyncFinishedEventArgs : EventArgs
    {
        public AudioSyncFinishedEventArgs(AudioSyncFinishedStatus status)
        {
            Status = status;
        }

        public AudioSyncFinishedStatus Status { get; }
    }
}
