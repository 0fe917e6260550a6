/*
 * Declares the Desktop Window Manager call that sets a window attribute, plus the attribute ids it
 * takes. attrValue points to the value and attrSize gives that value's size in bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace CamtasiaRecorder.Win32Interop
{
    internal static class DwmApi
    {
        #region Win32

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        public static extern void DwmSetWindowAttribute(
            IntPtr hwnd,
            DWMWINDOWATTRIBUTE attr,
            IntPtr attrValue,
            uint attrSize);

        #endregion  // Win32
    }

    // corresponds to the DWMWINDOWATTRIBUTE enumeration defined in dwmapi.h
    internal enum DWMWINDOWATTRIBUTE : uint
    {
        /// <summary>
        /// Numbering starts at 1 and rises by one, so FreezeRepresentation is 15, matching the
        /// native ids.
        /// </summary>
        NCRenderingEnabled = 1,
        NCRenderingPolicy,
        TransitionsForceDisabled,
        AllowNCPaint,
        CaptionButtonBounds,
        NonClientRtlLayout,
        ForceIconicRepresentation,
        Flip3DPolicy,
        ExtendedFrameBounds,
        HasIconicBitmap,
        DisallowPeek,
        ExcludedFromPeek,
        Cloak,
        Cloaked,
        FreezeRepresentation
    }
}
