/*
 * Routes the outcome of a thumbnail load to one of two caller-supplied delegates, each receiving
 * the same TaskCompletionSource that awaits the resulting BitmapSource. The constructor stores
 * both delegates and the source. Each overload then forwards only its pointer, and the helper adds
 * the stored source.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace EditorInterop.Transitions.Windows
{
    unsafe internal delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.ge* error, TaskCompletionSource<BitmapSource> taskCompletionSource);

    unsafe internal delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);

    internal class TransitionDelegateHelper
    {
        /// <summary>
        /// Both delegates receive this one instance, so the task's outcome is set by whichever
        /// delegate completes it.
        /// </summary>
        private TaskCompletionSource<BitmapSource> _taskCompletionSource;

        private TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;

        private TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

        public TransitionDelegateHelper(TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate, TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate, TaskCompletionSource<BitmapSource> taskCompletionSource)
        {
            this._transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            this._transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            this._taskCompletionSource = taskCompletionSource;
        }

        /// <summary>
        /// The error pointer selects this overload, which goes to the failure delegate.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(std.ge* error)
        {
            this._transitionThumbnailLoadingFailedHelperDelegate.Invoke(error, this._taskCompletionSource);
            return;
        }

        /// <summary>
        /// The double pointer is passed on unchanged, so the delegate gets the address of the
        /// bitmap pointer.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
        {
            this._transitionThumbnailLoadedHelperDelegate.Invoke(ppThumbnail, this._taskCompletionSource);
            return;
        }
    }
}
