/*
 * Declares a media path editing contract that is refreshed only from UI update event args.
 */
using InteropDependencies.PropertiesPanel;

namespace WPFPropertiesPanel.MediaPath
{
    public interface IMediaPathEditViewModel
    {
        void UpdateUI(UpdateUIEventArgs args);
    }
}
