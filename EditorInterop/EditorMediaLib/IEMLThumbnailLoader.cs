/*
 * Opaque 8-byte native C++ value type; the one long fills the size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace EditorMediaLib
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct IEMLThumbnailLoader
	{
		long _dummymember;
	};

}
