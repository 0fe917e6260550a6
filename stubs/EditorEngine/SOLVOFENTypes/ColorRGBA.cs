// Stand-in for the native editor engine: the renderer's colour, four channels from 0.0 to 1.0.
namespace SOLVOFENTypes
{
    public struct ColorRGBA
    {
        public double Red;
        public double Green;
        public double Blue;
        public double Alpha;
    }
}
