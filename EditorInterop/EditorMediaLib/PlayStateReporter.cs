/*
 * Opaque 40-byte native C++ value type; Size pads past the lone long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EditorMediaLib
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
 	#pragma warning disable 169
	unsafe struct PlayStateReporter
	{
		long _dummy;
	};

}
