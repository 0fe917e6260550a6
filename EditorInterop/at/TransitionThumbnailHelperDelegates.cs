/*
 * Declares the two callback signatures that TransitionDelegateHelper forwards to, each also
 * receiving the helper's stored TaskCompletionSource<BitmapSource>.
 */
using Gdiplus;
using std;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;

namespace at
{
    internal unsafe delegate void TransitionThumbnailLoadedHelperDelegate(Bitmap** ppThumbnail, TaskCompletionSource<BitmapSource> taskCompletionSource);

    internal unsafe delegate void TransitionThumbnailLoadingFailedHelperDelegate(hs* error, TaskCompletionSource<BitmapSource> taskCompletionSource);
}
