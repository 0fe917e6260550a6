/*
 * Opaque 24-byte native C++ value type; only the first double is declared, padding covers the
 * rest.
 */
namespace SolbeVel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	#pragma warning disable 169
	#pragma warning disable 414
	#pragma warning disable 649

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	unsafe struct XYZ
	{
		double x;
	}; // XYZ
}
