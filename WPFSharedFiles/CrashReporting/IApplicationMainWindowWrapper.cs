/*
 * Gives the window handle of the application's main window.
 */
using System;

namespace WPFSharedFiles.CrashReporting
{
    public interface IApplicationMainWindowWrapper
    {
        IntPtr Hwnd { get; }
    }
}
