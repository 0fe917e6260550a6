using System;

namespace WPFSharedFiles;

/// <summary>
/// Carries the handle of a native window.
/// </summary>
public class WindowsHandleEventArgs : EventArgs
{
    public WindowsHandleEventArgs(IntPtr handle)
    {
        Handle = handle;
    }

    public IntPtr Handle { get; }
}
