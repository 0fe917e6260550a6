/*
 * Fails a pending thumbnail task with the native error text.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace EditorInterop
{
public partial class MultiThumbnailLoaderHelper
{
    private unsafe void ThumbnailFailedHandler(NativeInterop.NativeString* error, TaskCompletionSource<BitmapSource> taskCompletionSource)
    {
      taskCompletionSource.SetException(new InvalidOperationException(error->ToString()));
      // Removes the finished task's entry; KeepAlive below keeps the helper reachable until this
      // point.
      _thumbnailLoadedDelegates.Remove(taskCompletionSource);
      GC.KeepAlive(this);
    }
}
}
