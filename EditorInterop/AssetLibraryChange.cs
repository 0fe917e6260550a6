/*
 * Reserves an opaque 280-byte block laid out as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 280)]
[NativeCppClass]
[UnsafeValueType]
unsafe struct AssetLibraryChange
{
    /// <summary>
    /// Gives the struct 8-byte alignment; Size pads the rest.
    /// </summary>
    private long nativeAlignment;
};
