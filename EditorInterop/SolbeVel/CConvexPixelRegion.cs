/*
 * Opaque 48-byte native C++ value type marked UnsafeValueType; Size pads past the lone long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolbeVel
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
 	#pragma warning disable 169
    [UnsafeValueType]
	unsafe struct CConvexPixelRegion
	{
	    long _dummymember;
	};

}
