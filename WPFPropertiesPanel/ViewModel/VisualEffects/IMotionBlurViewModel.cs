/*
 * Motion blur section contract: intensity, bypass state, and which properties can be reverted.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IMotionBlurViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double Intensity { get; set; }
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
