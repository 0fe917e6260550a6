using System.Collections.Generic;
using CamtasiaRecorder.Options;

namespace CamtasiaRecorder.HotKeys
{
    /// <summary>
    /// Handles the registration of all hotkeys and keeps track of what hotkeys
    /// are registered.
    /// </summary>
    public interface IHotKeyBroker
    {
        /// <summary>
        /// Gets a list of all hotkeys that have been registered.
        /// </summary>
        List<HotKey> RegisteredHotKeys { get; }
        
        /// <summary>
        /// Registers (or re-registers) all hotkeys based off
        /// the content of the passed in <see cref="RecorderOptions"/>. 
        /// Uses the key/modifiers on the options provided as opposed
        /// to the currently registered ones.
        /// 
        /// Removes all currently registered hotkeys first.
        /// </summary>
        void RegisterAllHotKeys(RecorderOptions options);
        
        /// <summary>
        /// Registers a list of hotkeys and no others.
        /// </summary>
        void RegisterAllHotKeys(List<HotKey> hotKeys);

        /// <summary>
        /// Unregisters all registered hotkeys.
        /// </summary>
        void UnregisterAllHotKeys();
    }

    /// <summary>
    /// Keeps hotkeys from firing while the options dialog is open, and then restores or replaces
    /// them.
    /// </summary>
    public interface IHotKeyDialogHelper
    {
        /// <summary>
        /// Signals that the options dialog has been opened, causing
        /// all the hotkeys to be tracked and then unregistered.
        /// </summary>
        void UnregisterHotKeysOnDialogOpen();

        /// <summary>
        /// Called after OK is clicked in the options dialog.
        ///
        /// Causes the tracked hotkeys to be unregistered, and
        /// then re-registered with the new <see cref="RecorderOptions"/>
        /// provided.
        /// </summary>
        void RegisterHotKeysOnDialogOK(RecorderOptions options);

        /// <summary>
        /// Called after Cancel is clicked in the options dialog.
        ///
        /// Causes the tracked hotkeys to be unregistered, and
        /// then restored.
        /// </summary>
        void RestoreHotKeysOnDialogCancel();
    }
}
