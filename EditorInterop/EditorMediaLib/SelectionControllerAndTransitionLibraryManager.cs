/*
 * Declares two 8-byte native C++ types; ISelectionController has no access modifier and so is
 * internal, while ITransitionLibraryManager is public.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EditorMediaLib
{
    // 8 bytes
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    struct ISelectionController
    {
	    long _data;
    };

    // 8 bytes
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ITransitionLibraryManager
    {
	    long _data;
    };
};
