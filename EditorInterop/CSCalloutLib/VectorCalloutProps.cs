/*
 * Matches the byte sizes of a native C++ type and its nested types, so managed code can embed or
 * point to them while their fields stay hidden. Each struct names only its first member, and
 * StructLayout Size pads the remainder: 184 bytes outside, 72 for ReShaper, 12 for Dependency and
 * 24 for ShapeConstrain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CSCalloutLib
{
    [StructLayout(LayoutKind.Sequential, Size = 184)]
    [NativeCppClass]
	#pragma warning disable 169
	unsafe struct VectorCalloutProps
	{
		long _stateFlags;

		[StructLayout(LayoutKind.Sequential, Size = 72)]
		[NativeCppClass]
		[UnsafeValueType]
		[CLSCompliant(false)]
		#pragma warning disable 169
		public unsafe struct ReShaper
		{
			long _oFigure;

			[StructLayout(LayoutKind.Sequential, Size = 12)]
			[NativeCppClass]
			[CLSCompliant(false)]
			#pragma warning disable 169
			public unsafe struct Dependency
			{
				int _depVal;

			};
		}; // ReShaper

		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		[CLSCompliant(false)]
		[UnsafeValueType]
		#pragma warning disable 169
		public unsafe struct ShapeConstrain
		{
			int _type;

			/// <summary>
			/// Explicit layout with one int at offset 0 gives a 4-byte union-shaped block.
			/// </summary>
			[StructLayout(LayoutKind.Explicit, Size = 4)]
			[NativeCppClass]
			internal unsafe struct Bounds
			{
				[FieldOffsetAttribute(0)]
				private int _dummy;

			}; // union
		}; // ShapeConstrain 

    }; // VectorCalloutProps

}
