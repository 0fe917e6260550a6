/*
 * Declares an eight-byte sequential struct, marked as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
#nullable disable

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct IKillDate
{
  private long _data;
}
