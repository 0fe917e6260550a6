/*
 * Opaque 24-byte native C++ value type; Size pads past the lone long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct OverlayFigure
	{
		long _id;
	}; // OverlayFigure

}
