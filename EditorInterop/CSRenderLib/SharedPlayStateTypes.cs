/*
 * Declares two native C++ structs with the same 104-byte layout; they are separate types and
 * cannot be used in place of each other.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSRenderLib
{
	[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass]
	internal struct SharedPlayState
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass]
	internal struct SharedPlayheadData
	{
		long data;
	}
}
