/*
 * Outline edges section contract: intensity and desaturation, bypass state, ease times and revert
 * flags.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IOutlineEdgesViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double Intensity { get; set; }
        double Desaturation { get; set; }
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
