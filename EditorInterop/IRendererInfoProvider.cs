/*
 * Opaque 8-byte native C++ value type declared in the global namespace.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
#pragma warning disable 169
unsafe struct IRendererInfoProvider
{
	long _dummymember;
};
