using System;
using System.Windows.Input;

namespace CamtasiaRecorder.HotKeys
{
    /// <summary>
    /// Interacts with the Win32 API for hot keys.
    /// </summary>
    public interface IHotKeySystemWrapper
    {
        /// <summary>
        /// The id identifies the hotkey for this window and has to match when it is unregistered.
        /// </summary>
        bool RegisterHotKey(IntPtr hwnd, int id, Key key, ModifierKeys modifiers);
        bool UnregisterHotKey(IntPtr hwnd, int id);
    }
}
