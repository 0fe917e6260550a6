/*
 * Pairs one TaskCompletionSource with a success callback and a failure callback so that a single
 * object can carry both outcomes of a native thumbnail load. The constructor stores all three, and
 * each overload forwards its native argument plus the stored completion source to the matching
 * delegate.
 */
using Gdiplus;
using std;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace ap
{
    /// <summary>
    /// Receives a pointer to a native bitmap pointer together with the completion source awaiting
    /// the converted image.
    /// </summary>
    internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);
    internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.exception* error, TaskCompletionSource<BitmapSource> taskCompletionSource);

    class TransitionDelegateHelper
    {
        TaskCompletionSource<BitmapSource> _taskCompletionSource;
        TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
        TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

        public TransitionDelegateHelper(
            TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate,
            TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate,
            TaskCompletionSource<BitmapSource> taskCompletionSource)
        {
            _transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            _transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            _taskCompletionSource = taskCompletionSource;
        }

        /// <summary>
        /// Overload resolution by argument type selects the failure path; this class never touches
        /// the task itself, so completing it is left to the delegate.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(std.exception* error)
        {
            _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
        }

        /// <summary>
        /// Passes the double pointer through unchanged, so the delegate sees the same slot the
        /// caller supplied.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
        {
            _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
        }
    }
}
