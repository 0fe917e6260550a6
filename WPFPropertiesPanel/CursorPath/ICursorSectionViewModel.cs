/*
 * Declares a cursor section contract whose only member refreshes it from UI update event args.
 */
using InteropDependencies.PropertiesPanel;

namespace WPFPropertiesPanel.CursorPath
{
    public interface ICursorSectionViewModel
    {
        void UpdateUI(UpdateUIEventArgs e);
    }
}
