// Stand-in for the native editor engine: a GDI+ bitmap, 32-bit BGRA pixels in native memory.
namespace Gdiplus
{
    public unsafe struct Bitmap
    {
        public int Width;
        public int Height;
        public int Stride;
        public byte* Scan0;
    }
}
