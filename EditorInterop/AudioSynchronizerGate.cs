/*
 * Bridges native audio-sync callbacks to .NET events: three private handlers turn a start signal,
 * an integer progress value and a finish status into AudioSyncStarted, AudioSyncProgressChanged
 * and AudioSyncFinished, each raised with this gate as sender. The constructor binds the handlers
 * to delegate fields before calling SetProjectManager, and both dispose paths clear the project
 * manager before running the base dispose.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using CamtasiaMediaLib;
using InteropDependencies.AudioSynchronizer;

namespace EditorInterop
{
public partial class AudioSynchronizerGate : BaseGate, InteropDependencies.AudioSynchronizer.IAudioSynchronizerGate
{
    /// <summary>
    /// Held in fields so each delegate instance stays reachable as long as the gate does, not just
    /// for the duration of one call.
    /// </summary>
    private AudioSyncStartedDelegate _audioSyncStartedDelegate;
    private AudioSyncProgressChangedDelegate _audioSyncProgressChangedDelegate;
    private AudioSyncFinishedDelegate _audioSyncFinishedDelegate;

    public virtual event EventHandler AudioSyncStarted;

    protected virtual void raise_AudioSyncStarted(object sender, EventArgs e)
    {
      // Copying to a local before the null check means a handler removed on another thread between
      // the check and the call cannot cause a null invocation.
      EventHandler handler = AudioSyncStarted;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public virtual event EventHandler<AudioSyncProgressChangedEventArgs> AudioSyncProgressChanged;

    protected virtual void raise_AudioSyncProgressChanged(object sender, AudioSyncProgressChangedEventArgs e)
    {
      EventHandler<AudioSyncProgressChangedEventArgs> handler = AudioSyncProgressChanged;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public virtual event EventHandler<AudioSyncFinishedEventArgs> AudioSyncFinished;

    protected virtual void raise_AudioSyncFinished(object sender, AudioSyncFinishedEventArgs e)
    {
      EventHandler<AudioSyncFinishedEventArgs> handler = AudioSyncFinished;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public unsafe AudioSynchronizerGate(EditorMediaLib.IProjectManager* projectManager)
    {
      _audioSyncStartedDelegate = AudioSyncStartedHandler;
      _audioSyncProgressChangedDelegate = AudioSyncProgressChangedHandler;
      _audioSyncFinishedDelegate = AudioSyncFinishedHandler;

      // If SetProjectManager throws, setupSuccess stays false and the finally runs
      // base.Dispose(true) before the exception leaves the constructor; it calls the base
      // directly, so ClearProjectManager is not run on that path.
      bool setupSuccess = false;
      try
      {
        SetProjectManager(projectManager);
        setupSuccess = true;
      }
      finally
      {
        if (!setupSuccess)
        {
          base.Dispose(true);
        }
      }
    }

    private void ReleaseProjectManager()
    {
      ClearProjectManager();
    }

    private void AudioSyncStartedHandler()
    {
      raise_AudioSyncStarted(this, new EventArgs());
    }

    private void AudioSyncProgressChangedHandler(int progress)
    {
      AudioSyncProgressChangedEventArgs eventArgs = new AudioSyncProgressChangedEventArgs(progress);
      raise_AudioSyncProgressChanged(this, eventArgs);
    }

    private void AudioSyncFinishedHandler(AudioSyncFinishedStatus status)
    {
      var eventArgs = new AudioSyncFinishedEventArgs(status);
      raise_AudioSyncFinished(this, eventArgs);
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        // ClearProjectManager sits inside try so base.Dispose(true) still runs if it throws.
        try
        {
          ClearProjectManager();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // The finalizer path reaches the same ClearProjectManager call through
        // ReleaseProjectManager, then passes false to the base.
        try
        {
          ReleaseProjectManager();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    private delegate void AudioSyncFinishedDelegate(AudioSyncFinishedStatus status);

    private delegate void AudioSyncProgressChangedDelegate(int progress);

    private delegate void AudioSyncStartedDelegate();
  }
}
