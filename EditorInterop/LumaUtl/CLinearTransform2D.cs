/*
 * Opaque 32-byte native C++ value type; Size pads past the lone double.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LumaUtl
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct CLinearTransform2D
	{
		double _m11;
	};

}
