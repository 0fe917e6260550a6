/*
 * Opaque 8-byte native C++ value type; Size pads past the single float.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct Location
	{
		float _x;
	}; // Location

}
