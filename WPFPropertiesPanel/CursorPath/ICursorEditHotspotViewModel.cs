/*
 * Reports whether hotspot editing is active and refreshes itself from UI update event args.
 */
using InteropDependencies.PropertiesPanel;

namespace WPFPropertiesPanel.CursorPath
{
    public interface ICursorEditHotspotViewModel
    {
        bool IsInHotspotEditMode { get; }
        void UpdateUI(UpdateUIEventArgs e);
    }
}
