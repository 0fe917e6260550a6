/*
 * Declares a native C++ struct whose size managed code sees but whose contents stay private.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSMediaLib
{
    // 104 bytes
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [UnsafeValueType]
    struct ParamDef
    {
	    long _data;
    };
}
