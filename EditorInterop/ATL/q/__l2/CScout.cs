using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Size, not the declared field, sets the managed footprint: 24 bytes here, matching the native
/// object, so copies and pointer arithmetic stay aligned with it. The lone field only gives the
/// struct a body and exposes none of the native members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct CCheckForUpdateConfig
{
	long data;
}

/// <summary>
/// Interface-sized entries are 8 bytes, one 64-bit pointer, so they assume a 64-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct IErrorInfo
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct IHTMLDocument2
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
public struct ILicenseState
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct ILicenseStateFactory
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct IRunningMode
{
	long data;
}

/// <summary>
/// The factory types share one 40-byte layout; a size change on the native side needs the matching
/// Size here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct LegacyLicenseStateFactory
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct LicenseStateFactoryBase
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct RunningModeWrapper
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct SignInRequiredLicenseStateFactory
{
	long data;
}

namespace ATL.q.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
	internal struct typemap
	{
		long data;
	}
}

namespace boost.date_time.winapi
{
	/// <summary>
	/// The declared int covers only the low 32 bits; Size = 8 keeps room for the high half.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct FILETIME
	{
		int lowDateTime;
	}
}

namespace boost.posix_time
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct hours
	{
		long ticks;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct minutes
	{
		long ticks;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct seconds
	{
		long ticks;
	}
}

namespace CSRenderLib
{
	[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass]
	internal struct SharedPlayState
	{
		long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass]
	internal struct SharedPlayheadData
	{
		long data;
	}
}

namespace CSRenderLibCrossPlatform
{
	[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass]
	internal struct PlayState
	{
		long data;
	}
}

namespace EditorMediaLib
{
	[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
	internal struct PropertyValues
	{
		long data;
	}

	/// <summary>
	/// Only the first double is named; the other 16 of its 24 bytes are reached natively.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
	internal struct VolumeLevelingInfo
	{
		double level;
	}
}

namespace IdentityShared
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct IColorProvider
	{
		long data;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct _bstr_t
{
	long data;

	[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
	internal struct Data_t
	{
		long data;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
internal struct _com_error
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct _variant_t
{
	long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
[UnsafeValueType]
internal struct tagDEC
{
	long data;

	/// <summary>
	/// Explicit layout pins the 2-byte sign and scale value at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 2), NativeCppClass]
	internal struct SignScale
	{
		[FieldOffset(0)]
		short signScale;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8), NativeCppClass]
	internal struct Lo64
	{
		[FieldOffset(0)]
		long lo64;

		[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
		internal struct LoMid
		{
			int lo32;
		}
	}
}

namespace ObdeRa
{
	/// <summary>
	/// 240 bytes of opaque native state; it is meaningful only to native code.
	/// </summary>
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

	/// <summary>
	/// At 400 bytes this is the largest layout in the file, and it carries overrun checks as well.
	/// </summary>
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
