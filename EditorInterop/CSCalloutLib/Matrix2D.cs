/*
 * Opaque 24-byte native C++ value type; Size pads past the lone float.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct Matrix2D
	{
		float _a;
	}; // Matrix2D

}
