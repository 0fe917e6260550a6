/*
 * Reserves an eight-byte sequential block, marked as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
#nullable disable

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct IDelayViewUpdater
{
  private long _data;
}
