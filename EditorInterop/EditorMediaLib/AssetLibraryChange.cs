using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EditorMediaLib;

namespace EditorMediaLib
{
    /// <summary>
    /// Opaque 144-byte block matching the native record; managed code never reads fields, so Size
    /// must track the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=144)]
    [NativeCppClass]
    [UnsafeValueType]
    unsafe struct AssetCreationInfo
    {
        private long nativeAlignment;
    };
}

/// <summary>
/// Opaque 280-byte native record; a wrong Size would corrupt memory when native code writes into
/// it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 280)]
[NativeCppClass]
[UnsafeValueType]
unsafe struct AssetLibraryChange
{
    private long nativeAlignment;
};
