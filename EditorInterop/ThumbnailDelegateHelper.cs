/*
 * Pairs one thumbnail task source with a loaded handler and a failed handler; the argument type
 * picks the overload, which forwards either the bitmap pointer or the error string along with that
 * same task source.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace EditorInterop
{
    /// <summary>
    /// Binds one pending task source to its loaded and failed callbacks.
    /// </summary>
    internal class ThumbnailDelegateHelper
    {
        private TaskCompletionSource<BitmapSource> _taskCompletionSource;
        private ThumbnailLoadedHelperDelegate _thumbnailLoadedHelperDelegate;
        /// <summary>
        /// Called with the error and the task source, the same arguments ThumbnailFailedHandler
        /// takes.
        /// </summary>
        private ThumbnailFailedHelperDelegate _thumbnailFailedHelperDelegate;

        public ThumbnailDelegateHelper(ThumbnailLoadedHelperDelegate thumbnailLoadedHelperDelegate, ThumbnailFailedHelperDelegate thumbnailFailedHelperDelegate, TaskCompletionSource<BitmapSource> taskCompletionSource)
        {
            _thumbnailLoadedHelperDelegate = thumbnailLoadedHelperDelegate;
            _thumbnailFailedHelperDelegate = thumbnailFailedHelperDelegate;
            // The task source is fixed at construction, so each helper serves a single task.
            _taskCompletionSource = taskCompletionSource;
        }

        public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
        {
            _thumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
        }

        public unsafe void InvokeDelegateWithTaskCompletionSource(NativeInterop.NativeString* error)
        {
            _thumbnailFailedHelperDelegate(error, _taskCompletionSource);
        }
    }
}
