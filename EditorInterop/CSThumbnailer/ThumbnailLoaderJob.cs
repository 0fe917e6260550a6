/*
 * Opaque 360-byte native C++ value type marked UnsafeValueType; Size pads past the lone long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSThumbnailer
{
	[StructLayout(LayoutKind.Sequential, Size = 360)]
	[NativeCppClass]
	[UnsafeValueType]
	#pragma warning disable 169
	unsafe struct ThumbnailLoaderJob
	{
			long _dummy;
	};

}
