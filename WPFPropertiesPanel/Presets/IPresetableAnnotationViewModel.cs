/*
 * Memberless marker for annotation view models that presets can handle.
 */
namespace WPFPropertiesPanel.Presets
{
    public interface IPresetableAnnotationViewModel
    {
    }
}
