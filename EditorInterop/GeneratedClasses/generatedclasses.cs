/*
 * Declares opaque managed structs marked NativeCppClass, each given a fixed byte size by
 * StructLayout so managed code can hold or pass the native type without touching its members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeneratedClasses
{
	#region CTagList

	/// <summary>
	/// Managed version of the native CTagList class.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct CTagList
	{
		/// <summary>
		/// The lone long only gives the struct a field; Size = 48 sets its total size, so the
		/// remaining 40 bytes are padding never read here.
		/// </summary>
		private long _data;
	}

	#endregion
	#region CFileList

	/// <summary>
	/// Managed version of the native CFileList class.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct CFileList
	{
		private long _data;
	}

	#endregion
	#region IEditorProgressBar

	/// <summary>
	/// Size = 8 equals the single long field, so these structs have no padding.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IEditorProgressBar
	{
		private long _data;
	}

	#endregion
	#region IEditorProgressBarController

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IEditorProgressBarController
	{
		private long _data;
	}

	#endregion
	#region IImageController

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IImageController
	{
		private long _data;
	}

	#endregion
	#region IImageInterop

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IImageInterop
	{
		private long _data;
	}

	#endregion
}
