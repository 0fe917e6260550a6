/*
 * Binds key-and-modifier combinations to commands for a window handle given through
 * SetWindowHandle; register and unregister report success as a bool.
 */
using System.Windows.Input;

namespace CamtasiaRecorder.HotKeys
{
    public interface IHotKeyRegistrar
    {
        void SetWindowHandle(nint windowHandle);
        bool RegisterHotKey(Key key, ModifierKeys modifiers, ICommand command);
        bool UnregisterHotKey(Key key, ModifierKeys modifiers);
    }
}
