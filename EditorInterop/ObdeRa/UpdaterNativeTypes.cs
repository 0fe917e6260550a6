/*
 * Declares six native C++ types by size alone; CApplicationInfo and CUpdater also carry
 * UnsafeValueType, which marks them as holding unmanaged buffers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObdeRa
{
	[StructLayout(LayoutKind.Sequential, Size = 240), NativeCppClass]
	[UnsafeValueType]
	internal struct CApplicationInfo
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
	internal struct CContentHookPair
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 400), NativeCppClass]
	[UnsafeValueType]
	internal struct CUpdater
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
	internal struct CUrlTarget
	{
		long data;
	}

	/// <summary>
	/// At 8 bytes, IHtmlContentDisplayer differs in size from the 24-byte IHtmlContentProvider
	/// below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct IHtmlContentDisplayer
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
	internal struct IHtmlContentProvider
	{
		long data;
	}
}
