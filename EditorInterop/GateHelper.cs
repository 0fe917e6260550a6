using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Gdiplus;

namespace EditorInterop
{
    public static class GateHelper
    {
        /// <summary>
        /// Copies the native 32-bit BGRA thumbnail into a managed bitmap; the native bitmap stays with
        /// its owner.
        /// </summary>
        public static unsafe BitmapSource ThumbnailPtrToBitmap(Bitmap** ppThumbnail)
        {
            Bitmap* thumbnail = *ppThumbnail;
            return BitmapSource.Create(thumbnail->Width, thumbnail->Height, 96.0, 96.0, PixelFormats.Bgra32, null,
                (IntPtr)thumbnail->Scan0, thumbnail->Stride * thumbnail->Height, thumbnail->Stride);
        }
    }
}
