/*
 * Declares a sequential struct marked as a native C++ class, reserving 8 bytes with one float
 * field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
#nullable disable

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct _C_float_complex
{
  private float _value;
}
