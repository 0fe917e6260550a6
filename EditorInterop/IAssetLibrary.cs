/*
 * Exposes publicly an 8-byte native C++ type made of one long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct IAssetLibrary
{
    private long nativeAlignment;
}
