/*
 * Contract for the LUT section: bypass state, intensity, blending range controls, the LUT file
 * source, and marking properties indeterminate or revertible.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.LUTs
{
    public interface ILUTViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double Intensity { get; set; }
        void UpdateBlendingRangeBrightnessParameters(PropertyType propertyType, double value);
        void UpdateBlendingRangeChannelParameters(int channel);
        void UpdateBlendingRangePreset();
        /// <summary>
        /// Takes the path of the LUT file to use as the source.
        /// </summary>
        void UpdateFileSource(string lutPath);
        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
