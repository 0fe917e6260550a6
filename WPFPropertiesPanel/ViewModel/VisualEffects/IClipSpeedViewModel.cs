/*
 * Clip speed section contract: speed value, original duration and media duration, plus bypass
 * state.
 */
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IClipSpeedViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double ClipSpeedValue { get; set; }
        double ClipSpeedOriginalDuration { get; set; }
        double MediaDuration { get; set; }
    }
}
