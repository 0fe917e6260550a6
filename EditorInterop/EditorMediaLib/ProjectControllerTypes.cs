/*
 * Declares four native C++ interface types, each 8 bytes with one private 64-bit field and no
 * managed members.
 */
namespace EditorMediaLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Size value sets how far pointer arithmetic steps and how much space the type takes when
    /// embedded in another struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IGroupController {
        long _vtable;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IProjectController {
        long _vtable;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IProjectEditRateBehavior {
        long _vtable;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IProjectEditRateController {
        long _vtable;
    }
}
