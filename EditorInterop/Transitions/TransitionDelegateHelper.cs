/*
 * Binds two thumbnail callbacks to one TaskCompletionSource<BitmapSource>, so callers can report
 * an outcome by passing only a pointer. The constructor stores both delegates and the completion
 * source. Each overload of InvokeDelegateWithTaskCompletionSource then forwards its pointer, plus
 * that stored source, to one delegate: the error pointer goes to the failure delegate, and the
 * bitmap pointer-to-pointer goes to the loaded delegate.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using InteropDependencies;

#pragma warning disable 1591

namespace EditorInterop.Transitions
{
  internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(std.gf* error, TaskCompletionSource<BitmapSource> taskCompletionSource);

  internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);
  internal class TransitionDelegateHelper
  {

    /// <summary>
    /// Both overloads pass this same instance, so either callback acts on one shared task.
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
        
    /// <summary>
    /// The pointer's type picks this overload, which forwards the error pointer unchanged to the
    /// failure delegate.
    /// </summary>
    public unsafe void InvokeDelegateWithTaskCompletionSource(std.gf* error)
    {
      _transitionThumbnailLoadingFailedHelperDelegate(error, _taskCompletionSource);
    }

    public unsafe void InvokeDelegateWithTaskCompletionSource(Gdiplus.Bitmap** ppThumbnail)
    {
      _transitionThumbnailLoadedHelperDelegate(ppThumbnail, _taskCompletionSource);
    }
  }
}
#pragma warning restore 1591
