/*
 * Declares a public 32-byte native C++ struct whose one field stays private.
 */
namespace CodecLib
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct TRECBmpData
    {
        private long _storage;
    }
}
