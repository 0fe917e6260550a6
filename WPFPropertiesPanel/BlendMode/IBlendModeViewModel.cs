/*
 * Contract for the blend-mode section: it exposes bypass state, intensity and invert for binding,
 * and it takes mode, blending-range, easing, indeterminate and revertable updates from the host.
 */
using System.Collections.Generic;
using WPFCommonFiles.BlendMode;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.BlendMode
{
    public interface IBlendModeViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double Intensity { get; set; }
        /// <summary>
        /// Nullable, so the value can be neither true nor false.
        /// </summary>
        bool? Invert { get; set; }
        void UpdateBlendMode(Modes mode);
        void UpdateBlendingRangeBrightnessParameters(PropertyType propertyType, double value);
        void UpdateBlendingRangeChannelParameters(int channel);
        void UpdateBlendingRangePreset();
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
