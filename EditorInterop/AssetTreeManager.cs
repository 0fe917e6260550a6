/*
 * Reserves an opaque 104-byte, 8-byte-aligned block laid out as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
unsafe struct AssetTreeManager
{
    private long nativeAlignment;
};
