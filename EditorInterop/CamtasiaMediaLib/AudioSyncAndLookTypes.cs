/*
 * Declares opaque value types whose width in bytes is fixed by StructLayout, so managed code can
 * hold and pass them as whole blocks. Each one exposes a single private long and no members that
 * read it.
 */
namespace CamtasiaMediaLib
{
    /// <summary>
    /// Size 56 with one 8-byte field leaves 48 bytes that no managed field names.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    internal struct AudioSynchronizerException
    {
        private long _storage;
    }
    
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IAudioSyncCoordinator
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Layout
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Look
    {
        private long _storage;
    }
}
