/*
 * Opaque 352-byte native C++ value type with a nested 40-byte MixerMapping; each declares only one
 * long and relies on Size for padding.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EditorMediaLib
{
    [StructLayout(LayoutKind.Sequential, Size = 352)]
    [NativeCppClass]
 	#pragma warning disable 169
	unsafe struct TimelineReporter
	{
		long _one;

		[StructLayout(LayoutKind.Sequential, Size = 40)]
		[NativeCppClass]
		[CLSCompliant(false)]
		#pragma warning disable 169
		public unsafe struct MixerMapping
		{
			long _dumVal;

		};
	}; // TimelineReporter

}
