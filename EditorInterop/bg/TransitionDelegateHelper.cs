/*
 * Routes the outcome of a native thumbnail load to managed callbacks. The constructor stores a
 * success delegate, a failure delegate and one TaskCompletionSource<BitmapSource>. Each overload
 * passes its native pointer, a Bitmap** on success or a std exception* on failure, plus that
 * stored source to the matching delegate. Nothing here completes the task itself.
 */
using Gdiplus;
using std;
using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace bg
{
	internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);

	internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(exception* error, TaskCompletionSource<BitmapSource> taskCompletionSource);

	internal class TransitionDelegateHelper
	{
		private TaskCompletionSource<BitmapSource> _taskCompletionSource;

		private TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;

		private TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

		public TransitionDelegateHelper(TransitionThumbnailLoadedHelperDelegate transitionThumbnailLoadedHelperDelegate, TransitionThumbnailLoadingFailedHelperDelegate thumbnailLoadingFailedHelperDelegate, TaskCompletionSource<BitmapSource> taskCompletionSource)
		{
			_transitionThumbnailLoadedHelperDelegate = transitionThumbnailLoadedHelperDelegate;
			_transitionThumbnailLoadingFailedHelperDelegate = thumbnailLoadingFailedHelperDelegate;
			_taskCompletionSource = taskCompletionSource;
		}

		public unsafe void InvokeDelegateWithTaskCompletionSource(exception* error)
		{
			_transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
			// Keeps this helper, and with it its delegate fields, reachable until the delegate
			// call has returned, even when no other managed reference remains.
			GC.KeepAlive(this);
		}

		public unsafe void InvokeDelegateWithTaskCompletionSource(Bitmap** ppThumbnail)
		{
			_transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
			GC.KeepAlive(this);
		}
	}
}
