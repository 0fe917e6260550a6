/*
 * Groups playback and media notifications into one event source: play state and play time changes,
 * thumbnails loaded for filters and for backgrounds, and media added with a high frame rate.
 */
using System;
using InteropDependencies.Playhead;
using InteropDependencies.Thumbnail;
using InteropDependencies.Timeline;

namespace InteropDependencies.Bridge
{
    public interface IBridgeGate
    {
        event EventHandler<PlayStateChangedEventArgs> PlayStateChanged;
        event EventHandler<PlayTimeChangedEventArgs> PlayTimeChanged;
        event EventHandler<ThumbnailLoadedEventArgs> FilterThumbnailLoaded;
        event EventHandler<ThumbnailLoadedEventArgs> BackgroundThumbnailLoaded;
        event EventHandler<HighFrameRateMessageEventArgs> HighFrameRateMediaAdded;
    }
}
