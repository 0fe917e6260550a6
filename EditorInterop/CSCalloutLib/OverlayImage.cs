/*
 * Opaque 344-byte native C++ value type marked UnsafeValueType; only its first long is declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
	[StructLayout(LayoutKind.Sequential, Size = 344)]
	[NativeCppClass]
	[UnsafeValueType]
	#pragma warning disable 169
	unsafe struct OverlayImage
	{
		long xID;
	}; // OverlayImage

} // namespace
