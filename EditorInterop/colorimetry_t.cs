/*
 * Value type reserving 152 bytes, of which only the first eight form a named field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 152)]
internal struct colorimetry_t
{
	private long _Pointer;
}
