/*
 * Opaque 8-byte native C++ value type; the one long covers all eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSEncodeLib
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct ITranscodingServiceListener
	{
		long _dummymember;
	};

}
