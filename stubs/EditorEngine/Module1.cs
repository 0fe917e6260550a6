// Stand-in for the native editor engine: the free native functions that the editor interop gates call.
using System.Runtime.InteropServices;
using System.Text;

public static unsafe class Module1
{
    public static T* New<T>() where T : unmanaged
    {
        T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
        *p = default(T);
        return p;
    }

    public static int* RationalNumerator(boost.rational* rational)
    {
        return &rational->num;
    }

    public static uint* RationalDenominator(boost.rational* rational)
    {
        return (uint*)&rational->den;
    }

    public static string ToManagedString(std.basic_string<char, std.char_traits<char>, std.allocator<char>>* text)
    {
        return new string(text->Data, 0, text->Length, Encoding.UTF8);
    }

    public static void SetColorRgba(SOLVOFENTypes.ColorRGBA* color, double red, double green, double blue, double alpha)
    {
        color->Red = red;
        color->Green = green;
        color->Blue = blue;
        color->Alpha = alpha;
    }
}
