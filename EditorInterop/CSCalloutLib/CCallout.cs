/*
 * Opaque 112-byte native C++ value type marked UnsafeValueType; only the first long is declared,
 * and Size reserves the rest.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
#pragma warning disable 1591

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	[UnsafeValueType]
	[NativeCppClass]
	#pragma warning disable 169
	unsafe struct CCallout
	{
		long _dummymember;
	};
#pragma warning restore 1591

} // namespace
