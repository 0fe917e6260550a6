/*
 * Media matte section contract: intensity and an integer mode, bypass state, ease times, and which
 * properties are indeterminate or revertible.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IMediaMatteViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double Intensity { get; set; }
        int Mode { get; set; }
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
