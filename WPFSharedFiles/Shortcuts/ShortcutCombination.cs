namespace WPFSharedFiles.Shortcuts;

/// <summary>
/// A key together with its modifier keys, as assigned to a shortcut.
/// </summary>
public class ShortcutCombination
{
}
