/*
 * Pairs one completion source with two callbacks, so code holding only a thumbnail pointer or an
 * error pointer can pass it on. The constructor stores both delegates and the source, and each
 * overload forwards its pointer with that same stored source to the matching delegate.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace EditorInterop
{
    /// <summary>
    /// Success callback: takes a pointer to a Bitmap pointer and the completion source that result
    /// belongs to.
    /// </summary>
    internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);

    internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.gi* error, TaskCompletionSource<BitmapSource> taskCompletionSource);

    internal class TransitionDelegateHelper
    {
        /// <summary>
        /// Both overloads use this field, so either delegate gets the source given at construction.
        /// </summary>
        private TaskCompletionSource<BitmapSource> _taskCompletionSource;
        private TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
        private TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

        public TransitionDelegateHelper(TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate, TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate, TaskCompletionSource<BitmapSource> taskCompletionSource)
        {
            _transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            _transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            _taskCompletionSource = taskCompletionSource;
        }

        public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
        {
            _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
        }

        /// <summary>
        /// The argument's pointer type picks the overload, so a std.gi* goes to the failure
        /// delegate.
        /// </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(std.gi* error)
        {
            _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
        }
    }
}
