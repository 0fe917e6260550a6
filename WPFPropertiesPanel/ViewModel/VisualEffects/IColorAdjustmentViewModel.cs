/*
 * Color adjustment section contract: brightness, contrast and saturation, bypass state, blending
 * range controls, ease times, and which properties are revertible or indeterminate.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IColorAdjustmentViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double ColorAdjustmentBrightness { get; set; }
        double ColorAdjustmentContrast { get; set; }
        double ColorAdjustmentSaturation { get; set; }
        /// <summary>
        /// The blending range methods take a brightness property with its value, take a channel
        /// number, or update the preset.
        /// </summary>
        void UpdateBlendingRangeBrightnessParameters(PropertyType propertyType, double value);
        void UpdateBlendingRangeChannelParameters(int channel);
        void UpdateBlendingRangePreset();
        void UpdateColorAdjustmentEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateColorAdjustmentRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
    }
}
