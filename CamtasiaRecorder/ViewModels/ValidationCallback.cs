/*
 * A delegate that checks a shortcut combination against a shortcut id and returns a bool.
 */
using Prism.Mvvm;
using WPFSharedFiles.Shortcuts;

namespace CamtasiaRecorder.ViewModels
{
    public delegate bool ValidationCallback(ShortcutCombination shortcutCombination, string shortcutId);
}
