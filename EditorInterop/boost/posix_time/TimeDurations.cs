/*
 * Declares three 8-byte native C++ duration types, each wrapping one 64-bit ticks field, as
 * separate types that cannot be used in place of each other.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace boost.posix_time
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct hours
	{
		long ticks;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct minutes
	{
		long ticks;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct seconds
	{
		long ticks;
	}
}
