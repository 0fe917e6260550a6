/*
 * Opaque eight-byte value type whose only content is one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IAutoSave
{
	private long _Pointer;
}
