/*
 * Pairs one TaskCompletionSource with a success and a failure delegate, so a single object can be
 * handed to either outcome. Each overload forwards its pointer argument plus the stored completion
 * source to the matching delegate.
 */
using System;
using System.Windows.Media.Imaging;
using Gdiplus;
using std;
using System.Threading.Tasks;
namespace at
{
    unsafe class TransitionDelegateHelper
    {
        public TransitionDelegateHelper(TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate, TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate, TaskCompletionSource<BitmapSource> taskCompletionSource)
        {
            _transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            _transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            _taskCompletionSource = taskCompletionSource;
        }

        /// <summary>
        /// The argument's pointer type picks the overload: hs* goes to the failure delegate,
        /// Bitmap** to the loaded one.
        /// </summary>
        public void InvokeDelegateWithTaskCompletionSource(hs* error)
        {
            _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
            // Keeps this helper, and with it the stored delegates, reachable until the call
            // returns, so garbage collection cannot reclaim it mid-call.
            GC.KeepAlive(this);
        }

        public void InvokeDelegateWithTaskCompletionSource(Bitmap** ppThumbnail)
        {
            _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Set once in the constructor and shared by both overloads.
        /// </summary>
        TaskCompletionSource<BitmapSource> _taskCompletionSource;
        TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
        TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;
    }
}
