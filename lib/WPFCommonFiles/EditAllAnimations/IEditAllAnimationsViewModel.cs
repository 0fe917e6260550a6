/*
 * Contract for a view model that refreshes itself from edit-all-animations event arguments.
 */
using InteropDependencies.PropertiesPanel;

namespace WPFCommonFiles.EditAllAnimations
{
    public interface IEditAllAnimationsViewModel
    {
        void UpdateEditAllAnimations(EditAllAnimationsEventArgs args);
    }
}
