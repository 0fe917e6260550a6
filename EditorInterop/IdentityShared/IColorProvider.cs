/*
 * Declares an 8-byte native C++ type holding one private field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IdentityShared
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct IColorProvider
	{
		long data;
	}
}
