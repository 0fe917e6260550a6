/*
 * Reserves 16 bytes for a native C++ type; its single field stays private.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL.q.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
	internal struct typemap
	{
		long data;
	}
}
