/*
 * Opaque eight-byte value type in MC_COMMON, marked unmanaged, holding one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MC_COMMON
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IStreamUserDataCallback
	{
		private long _Pointer;
	}
}
