/*
 * Opaque 16-byte native C++ value type; Size pads past the lone float.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct Box
	{
		float _x;
	}; // Box

}
