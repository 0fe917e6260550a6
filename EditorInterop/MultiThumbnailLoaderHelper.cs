/*
 * Tracks each pending thumbnail request, keyed by its TaskCompletionSource, along with the pair of
 * loaded and failed delegates handed out for it. AddTask creates and stores the pair; on success
 * ThumbnailLoadedHandler converts the native bitmap, completes the task and drops the entry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Gdiplus;

namespace EditorInterop
{
public partial class MultiThumbnailLoaderHelper
{
    private IDictionary<TaskCompletionSource<BitmapSource>, Tuple<ThumbnailLoadedDelegate, ThumbnailFailedDelegate>> _thumbnailLoadedDelegates;

    public MultiThumbnailLoaderHelper()
    {
      // A ConcurrentDictionary lets adds and removes from different threads proceed without
      // corrupting the map.
      _thumbnailLoadedDelegates = new ConcurrentDictionary<TaskCompletionSource<BitmapSource>, Tuple<ThumbnailLoadedDelegate, ThumbnailFailedDelegate>>();
    }

    public unsafe Tuple<ThumbnailLoadedDelegate, ThumbnailFailedDelegate> AddTask(TaskCompletionSource<BitmapSource> taskCompletionSource)
    {
      ThumbnailLoadedHelperDelegate loaded = ThumbnailLoadedHandler;
      ThumbnailFailedHelperDelegate failed = ThumbnailFailedHandler;

      var helper = new ThumbnailDelegateHelper(loaded, failed, taskCompletionSource);

      // Both delegates bind to the helper, which carries the completion source, so each pair is
      // tied to its own request.
      ThumbnailLoadedDelegate loadedDelegate = helper.InvokeDelegateWithTaskCompletionSource;
      ThumbnailFailedDelegate failedDelegate = helper.InvokeDelegateWithTaskCompletionSource;

      Tuple<ThumbnailLoadedDelegate, ThumbnailFailedDelegate> result = new Tuple<ThumbnailLoadedDelegate, ThumbnailFailedDelegate>(loadedDelegate, failedDelegate);

      // Indexer assignment overwrites: adding the same completion source twice keeps only the
      // newer pair.
      _thumbnailLoadedDelegates[taskCompletionSource] = result;
      GC.KeepAlive(this);
      return result;
    }

    private unsafe void ThumbnailLoadedHandler(Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource)
    {
      BitmapSource thumbnail = GateHelper.ThumbnailPtrToBitmap(ppThumbnail);
      // Freezing makes the bitmap immutable so it can be used from threads other than the one that
      // created it.
      thumbnail.Freeze();
      // SetResult runs before Remove, so if it throws because the task was already completed, the
      // entry stays in the map.
      taskCompletionSource.SetResult(thumbnail);
      _thumbnailLoadedDelegates.Remove(taskCompletionSource);
      GC.KeepAlive(this);
    }
}
}
