/*
 * Colorize section contract: colour, intensity, swatch visibility, bypass state, blending range
 * controls, ease times, and which properties are revertible or indeterminate.
 */
using System.Collections.Generic;
using System.Windows.Media;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IColorizeViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        Color ColorizeColor { get; set; }
        double Intensity { get; set; }
        bool ShowColorizeColorSwatch { get; set; }
        /// <summary>
        /// The blending range methods take a brightness property with its value, take a channel
        /// number, or update the preset.
        /// </summary>
        void UpdateBlendingRangeBrightnessParameters(PropertyType propertyType, double value);
        void UpdateBlendingRangeChannelParameters(int channel);
        void UpdateBlendingRangePreset();
        void UpdateColorizeEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateColorizeRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
    }
}
