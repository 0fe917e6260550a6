/*
 * Opaque 224-byte native C++ value type marked UnsafeValueType; warnings for unused or
 * never-assigned fields are silenced, since only one long is declared.
 */
using System.Runtime.InteropServices;



namespace EditorNew
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	#pragma warning disable 169
	#pragma warning disable 414
	#pragma warning disable 649

	[StructLayout(LayoutKind.Sequential, Size = 224)]
	[NativeCppClass]
	[UnsafeValueType]
	unsafe struct EncodeLibTranscodingService
	{
		long _dummy;
	}; // EncodeLibTranscodingService
}
