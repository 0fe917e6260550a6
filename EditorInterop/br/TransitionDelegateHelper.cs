/*
 * Pairs one task completion source with two callbacks, one for a loaded thumbnail bitmap and one
 * for a load error, so a caller holding only this helper can settle the same pending task either
 * way. Both invoke overloads pass their pointer through unchanged, together with the stored
 * source.
 */
using System.Threading.Tasks;

namespace br
{
    internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource);
#pragma warning disable CA1801 // Review unused parameters
    internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.gf* error, TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource);
#pragma warning restore CA1801 // Review unused parameters

    internal class TransitionDelegateHelper
    {
        TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
        TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

        /// <summary>
        /// Both callbacks receive this same source, so whichever one runs decides the task's
        /// outcome.
        /// </summary>
        TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> _taskCompletionSource;

        public TransitionDelegateHelper(TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate, TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate, TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource)
        {
            _transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            _transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            _taskCompletionSource = taskCompletionSource;
        }

        /// <summary>
        /// An error pointer argument selects this overload and the failure delegate.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(std.gf* error)
        {
            _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
        }

        /// <summary>
        /// A bitmap double pointer argument selects this overload and the loaded delegate.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
        {
            _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
        }
    }
}
