/*
 * Color tint section contract: light and dark tone colours with their swatch visibility,
 * intensity, desaturation, bypass state, blending range controls, ease times, and which properties
 * are revertible or indeterminate.
 */
using System.Collections.Generic;
using System.Windows.Media;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IColorTintViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        Color LightToneColor { get; set; }
        Color DarkToneColor { get; set; }
        double Intensity { get; set; }
        double Desaturate { get; set; }
        bool ShowLightToneColorSwatch { get; set; }
        bool ShowDarkToneColorSwatch { get; set; }
        /// <summary>
        /// The blending range methods take a brightness property with its value, take a channel
        /// number, or update the preset.
        /// </summary>
        void UpdateBlendingRangeBrightnessParameters(PropertyType propertyType, double value);
        void UpdateBlendingRangeChannelParameters(int channel);
        void UpdateBlendingRangePreset();
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateColorTintRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
    }
}
