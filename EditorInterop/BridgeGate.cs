/*
 * Turns native playback and media callbacks into .NET events: handlers convert a play-state flag,
 * a play time and a high-frame-rate prompt into event args and raise them with this gate as
 * sender. The high-frame-rate handler works both ways: it reads a native flag, lets subscribers
 * change it, writes it back and returns their decision. The gate also holds a native bridge
 * pointer and a thumbnail-loader helper, and an explicit Dispose releases the bridge before the
 * base dispose runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using EditorMediaLib;
using InteropDependencies.Bridge;
using InteropDependencies.Playhead;
using InteropDependencies.Thumbnail;
using Gdiplus;
using NativeInterop;

namespace EditorInterop
{
public partial class BridgeGate : BaseGate, InteropDependencies.Bridge.IBridgeGate
{
    /// <summary>
    /// Fields keep delegate instances reachable for the gate's lifetime; the two thumbnail
    /// delegates take a native path string and a Bitmap** slot for the image.
    /// </summary>
    private PlayStateChangedDelegate _playStateChangedDelegate;
    private PlayTimeChangedDelegate _playTimeChangedDelegate;
    private FilterThumbnailLoadedDelegate _filterThumbnailLoadedDelegate;
    private BackgroundThumbnailLoadedDelegate _backgroundThumbnailLoadedDelegate;
    private HighFrameRateMediaAddedDelegate _highFrameRateMediaAddedDelegate;
    private MultiThumbnailLoaderHelper _lookMultiThumbnailLoaderHelper;
    private unsafe IBridge* _bridge;

    public virtual event EventHandler<PlayStateChangedEventArgs> PlayStateChanged;

    protected virtual void raise_PlayStateChanged(object sender, PlayStateChangedEventArgs e)
    {
      // Copying to a local before the null check keeps a concurrent unsubscribe from turning the
      // call into a null invocation; every raise_ method in this class follows the same pattern.
      EventHandler<PlayStateChangedEventArgs> handler = PlayStateChanged;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public virtual event EventHandler<PlayTimeChangedEventArgs> PlayTimeChanged;

    protected virtual void raise_PlayTimeChanged(object sender, PlayTimeChangedEventArgs e)
    {
      EventHandler<PlayTimeChangedEventArgs> handler = PlayTimeChanged;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public virtual event EventHandler<ThumbnailLoadedEventArgs> FilterThumbnailLoaded;

    protected virtual void raise_FilterThumbnailLoaded(object sender, ThumbnailLoadedEventArgs e)
    {
      EventHandler<ThumbnailLoadedEventArgs> handler = FilterThumbnailLoaded;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public virtual event EventHandler<ThumbnailLoadedEventArgs> BackgroundThumbnailLoaded;

    protected virtual void raise_BackgroundThumbnailLoaded(object sender, ThumbnailLoadedEventArgs e)
    {
      EventHandler<ThumbnailLoadedEventArgs> handler = BackgroundThumbnailLoaded;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public virtual event EventHandler<InteropDependencies.Timeline.HighFrameRateMessageEventArgs> HighFrameRateMediaAdded;

    protected virtual void raise_HighFrameRateMediaAdded(object sender, InteropDependencies.Timeline.HighFrameRateMessageEventArgs e)
    {
      EventHandler<InteropDependencies.Timeline.HighFrameRateMessageEventArgs> handler = HighFrameRateMediaAdded;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    private void PlayStateChangedHandler([MarshalAs(UnmanagedType.U1)] bool isPlaying)
    {
      PlayStateChangedEventArgs eventArgs = new PlayStateChangedEventArgs();
      eventArgs.IsPlaying = isPlaying;
      raise_PlayStateChanged(this, eventArgs);
    }

    private void PlayTimeChangedHandler(long time)
    {
      PlayTimeChangedEventArgs eventArgs = new PlayTimeChangedEventArgs();
      eventArgs.Time = time;
      raise_PlayTimeChanged(this, eventArgs);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private unsafe bool HighFrameRateMediaAddedHandler(bool* rememberSelection, int priorEditingRate, int potentialNewEditingRate)
    {
      InteropDependencies.Timeline.HighFrameRateMessageEventArgs eventArgs = new InteropDependencies.Timeline.HighFrameRateMessageEventArgs();
      // Starts false so that with no subscribers the handler returns false and writes the incoming
      // rememberSelection back unchanged, e.g. prior rate 30 and potential rate 60 with no handler
      // gives false.
      eventArgs.AdjustEditingRate = false;
      eventArgs.RememberSelection = *rememberSelection;
      eventArgs.PriorEditingRate = priorEditingRate;
      eventArgs.PotentialNewEditingRate = potentialNewEditingRate;
      raise_HighFrameRateMediaAdded(this, eventArgs);

      *rememberSelection = eventArgs.RememberSelection;
      bool result = eventArgs.AdjustEditingRate;
      // Keeps the gate reachable until the event and the write-back have completed.
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Only an explicit Dispose calls ReleaseBridge; finalization goes straight to the
    /// base.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // ReleaseBridge sits inside try so base.Dispose(true) still runs if it throws.
          ReleaseBridge();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }

    private delegate void PlayStateChangedDelegate([MarshalAs(UnmanagedType.U1)] bool isPlaying);

    private delegate void PlayTimeChangedDelegate(long time);

    private unsafe delegate void FilterThumbnailLoadedDelegate(NativeString* filterFilePath, Bitmap** ppThumbnail);

    private unsafe delegate void BackgroundThumbnailLoadedDelegate(NativeString* backgroundFilePath, Bitmap** ppThumbnail);

    /// <summary>
    /// The bool return is marshaled as a one-byte value, matching the U1 marshaling on
    /// HighFrameRateMediaAddedHandler.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private unsafe delegate bool HighFrameRateMediaAddedDelegate(bool* rememberSelection, int priorEditingRate, int potentialNewEditingRate);
  }
}
