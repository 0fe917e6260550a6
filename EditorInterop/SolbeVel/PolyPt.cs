/*
 * Opaque 24-byte native C++ value type; Size pads past one long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace SolbeVel
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct PolyPt
	{
		long _y;
	};

}
