/*
 * Describes an internal 8-byte native C++ type whose whole storage is its single long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace EditorMediaLib
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IInProductADBehavior
    {
        private long nativeAlignment;
    }
}
