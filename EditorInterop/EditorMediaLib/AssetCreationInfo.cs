/*
 * Reserves 144 bytes laid out as a native C++ class; the single long field gives 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EditorMediaLib
{
    [StructLayout(LayoutKind.Sequential, Size=144)]
    [NativeCppClass]
    [UnsafeValueType]
    unsafe struct AssetCreationInfo
    {
        private long nativeAlignment;
    };
}
