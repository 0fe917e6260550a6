/*
 * Declares two native C++ structs by size: PropertyValues at 32 bytes, and VolumeLevelingInfo at
 * 24 bytes around one double.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EditorMediaLib
{
	[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
	internal struct PropertyValues
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
	internal struct VolumeLevelingInfo
	{
		double level;
	}
}
