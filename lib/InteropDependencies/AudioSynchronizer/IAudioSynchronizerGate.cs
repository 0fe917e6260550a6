/*
 * Exposes an audio sync run as three events: started, progress changes carrying an int, and
 * finished carrying a status.
 */
using System;

namespace InteropDependencies.AudioSynchronizer
{
    public interface IAudioSynchronizerGate
    {
        event EventHandler AudioSyncStarted;
        event EventHandler<AudioSyncProgressChangedEventArgs> AudioSyncProgressChanged;
        event EventHandler<AudioSyncFinishedEventArgs> AudioSyncFinished;
    }
}
