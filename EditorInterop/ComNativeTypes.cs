/*
 * Declares native C++ COM support types by size in the global namespace; tagDEC nests two
 * explicit-layout pieces whose fields sit at offset zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct _bstr_t
{
	long data;

	[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
	internal struct Data_t
	{
		long data;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
internal struct _com_error
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct _variant_t
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
[UnsafeValueType]
internal struct tagDEC
{
	long data;

	[StructLayout(LayoutKind.Explicit, Size = 2), NativeCppClass]
	internal struct SignScale
	{
		[FieldOffset(0)]
		short signScale;
	}

	/// <summary>
	/// Lo64 is 8 bytes with a 64-bit field at offset 0, and its nested LoMid is a separate 8-byte
	/// type holding one 32-bit field.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8), NativeCppClass]
	internal struct Lo64
	{
		[FieldOffset(0)]
		long lo64;

		[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
		internal struct LoMid
		{
			int lo32;
		}
	}
}
