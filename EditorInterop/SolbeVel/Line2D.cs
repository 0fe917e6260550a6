/*
 * Opaque 32-byte native C++ value type; Size pads past the lone double.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolbeVel
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct Line2D
	{
		double _x;
	}; // Line2D

}
