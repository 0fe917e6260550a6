/*
 * Sends the results of native thumbnail loading to delegates supplied by the caller, together with
 * the TaskCompletionSource that is meant to receive the BitmapSource. The constructor binds one
 * delegate for success, one for failure and one completion source. Each
 * InvokeDelegateWithTaskCompletionSource overload is chosen by its pointer type and passes its
 * argument, plus that same source, to the matching delegate. The helper never completes the task
 * itself, so the delegates decide how the pointer becomes a result or a fault.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace bm
{
    using System.Threading.Tasks;

    using InteropDependencies;
    
	using EditorMediaLib;
    
    unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource);
    unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.@gi* error, TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource);


    class TransitionDelegateHelper
    {
        TaskCompletionSource<BitmapSource> _taskCompletionSource;
        TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
        TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

        public TransitionDelegateHelper(TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate, TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate, TaskCompletionSource<BitmapSource> taskCompletionSource)
        {
            _transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            _transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            _taskCompletionSource = taskCompletionSource;
        }

        /// <summary>
        /// The failure delegate gets the same completion source that the success path would get.
        /// </summary>
        unsafe public void InvokeDelegateWithTaskCompletionSource(std.@gi* error)
        {
            _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
        }

        /// <summary>
        /// The double pointer is passed on unchanged to the success delegate.
        /// </summary>
        unsafe public void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
        {
            _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
        }
    }
}
