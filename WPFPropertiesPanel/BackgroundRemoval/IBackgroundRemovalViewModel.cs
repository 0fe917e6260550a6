/*
 * Declares a view model contract that exposes a single bypassable effect view model and nothing
 * else.
 */
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.BackgroundRemoval
{
    public interface IBackgroundRemovalViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
    }
}
