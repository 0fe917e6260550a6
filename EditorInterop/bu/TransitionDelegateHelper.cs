namespace bu {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>  can wrap this in a managed delegate to allow us to fire and forget from  </summary>
    internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail,
                                                                          System.Threading.Tasks.TaskCompletionSource<
                                                                              System.Windows.Media.Imaging.
                                                                              BitmapSource>
                                                                              taskCompletionSource);
    /// <summary>  can wrap this in a managed delegate to allow us to fire and forget from  </summary>
    internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.gf* error,
                                                                                 System.Threading.Tasks.
                                                                                     TaskCompletionSource
                                                                                     <
                                                                                         System.Windows.Media.Imaging.
                                                                                             BitmapSource>
                                                                                     taskCompletionSource);
    /// <summary>  Helper class for use with the above two delegates  </summary>
    internal class TransitionDelegateHelper {
        /// <summary>
        /// Ties both callbacks to one completion source, so native code can report either outcome
        /// without holding any managed task type itself.
        /// </summary>
        public TransitionDelegateHelper(
            TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate,
            TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate,
            System.Threading.Tasks.TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource) {
            _transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
            _transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
            _taskCompletionSource = taskCompletionSource;
        }
        /// <summary>  Helper method to call the thumbnail loading FAILED delegate  </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(std.gf* error) {
            // Only the failure delegate gets the error; the same completion source is shared with
            // the success path, so only one of the two calls can complete the awaiting task.
            _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
        }
        /// <summary>  Helper method to call the thumbnail loaded delegate  </summary>
        public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail) {
            // The pointer-to-pointer is passed straight through, so whichever delegate receives it
            // decides what happens to the bitmap it refers to.
            _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
        }
        /// <summary>
        /// Kept for the helper's whole lifetime; nothing here completes it, so the task stays
        /// pending until one of the delegates sets a result or an exception.
        /// </summary>
        private System.Threading.Tasks.TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource>
            _taskCompletionSource;
        private TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
        private TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;
    }
}
