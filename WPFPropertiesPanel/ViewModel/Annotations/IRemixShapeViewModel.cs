/*
 * Declares a single update entry point that takes remix shape event args.
 */
using InteropDependencies.Annotations;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    public interface IRemixShapeViewModel
    {
        void UpdateRemixShapeSectionProperties(RemixShapeEventArgs args);
    }
}
