/*
 * Memberless marker for effect view models that presets can handle.
 */
namespace WPFPropertiesPanel.Presets
{
    public interface IPresetableEffectViewModel
    {
    }
}
