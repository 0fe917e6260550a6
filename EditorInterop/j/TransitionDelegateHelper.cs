/*
 * Binds a success callback and a failure callback to one TaskCompletionSource. Each overload
 * forwards its pointer, together with the stored completion source, to the matching callback.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

#nullable disable

namespace j
{
	internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);
	internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.gi* error, TaskCompletionSource<BitmapSource> taskCompletionSource);

	internal class TransitionDelegateHelper
	{
		private TaskCompletionSource<BitmapSource> _taskCompletionSource;
		private TransitionThumbnailLoadedHelperDelegate _transitionThumbnailLoadedHelperDelegate;
		private TransitionThumbnailLoadingFailedHelperDelegate _transitionThumbnailLoadingFailedHelperDelegate;

		/// <summary>
		/// Both callbacks share this one completion source, so either outcome reaches the same
		/// task.
		/// </summary>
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
		/// The compiler picks this overload by pointer type, and it passes the error pointer to the
		/// failure callback unchanged.
		/// </summary>
		public unsafe void InvokeDelegateWithTaskCompletionSource(std.gi* error)
		{
			_transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
		}

		/// <summary>
		/// The double pointer is forwarded as is, so the callback can read or replace the caller's
		/// bitmap pointer.
		/// </summary>
		public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
		{
			_transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
		}
	}
}
