/*
 * Declares a 104-byte native C++ struct with one private field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSRenderLibCrossPlatform
{
	[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass]
	internal struct PlayState
	{
		long data;
	}
}
