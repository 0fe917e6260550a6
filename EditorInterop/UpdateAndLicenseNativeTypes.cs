/*
 * Declares ten native C++ types in the global namespace by size alone, from 8 to 40 bytes, each
 * holding one private 64-bit field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct CCheckForUpdateConfig
{
	long data;
}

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

/// <summary>
/// The only public type here, so it can appear in members visible outside this assembly.
/// </summary>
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
/// This type and the other two 40-byte factories share one size but remain distinct types.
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
