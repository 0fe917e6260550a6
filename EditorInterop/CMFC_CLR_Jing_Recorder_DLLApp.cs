/*
 * Reserves a 376-byte sequential block matching a native C++ class layout, so managed code can
 * hold it by value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#region CMFC_CLR_Jing_Recorder_DLLApp

[StructLayout(LayoutKind.Sequential, Size = 376)]
[NativeCppClass]
internal unsafe struct CMFC_CLR_Jing_Recorder_DLLApp
{
    private long data;
}

#endregion
