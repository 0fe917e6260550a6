/*
 * Public opaque eight-byte value type marked unmanaged, holding just one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IRegistrationReporter
{
	private long _Pointer;
}
