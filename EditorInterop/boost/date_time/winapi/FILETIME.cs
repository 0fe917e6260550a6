/*
 * Declares an 8-byte native struct around one 32-bit field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace boost.date_time.winapi
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct FILETIME
	{
		int lowDateTime;
	}
}
