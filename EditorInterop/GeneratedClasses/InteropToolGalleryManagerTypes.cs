/*
 * Two fixed-size blocks, 8 and 16 bytes, mirror native C++ class layouts so managed code can embed
 * them or point to them without reading their fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeneratedClasses
{
    #region IInteropToolGalleryManager

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal unsafe struct IInteropToolGalleryManager
    {
        private long data;
    }

    #endregion

    #region CInteropToolGalleryManagerWrapper

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal unsafe struct CInteropToolGalleryManagerWrapper
    {
        /// <summary>
        /// Size 16 is larger than this single 8-byte field, so the attribute alone fixes the
        /// struct's full extent.
        /// </summary>
        private long data;
    }

    #endregion
}
