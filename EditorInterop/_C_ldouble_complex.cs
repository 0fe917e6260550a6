/*
 * Declares a sequential struct marked as a native C++ class, reserving 16 bytes with one double
 * field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
#nullable disable

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size=16)]
internal struct _C_ldouble_complex
{
  private double _value;
}
