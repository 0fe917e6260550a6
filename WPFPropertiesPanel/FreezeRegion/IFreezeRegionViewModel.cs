/*
 * Defines shape choices and a freeze region view model contract. It parallels the blur region
 * contract, but has freeze end frame and blend values in place of blur, feather, size, position
 * and color.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.FreezeRegion
{
    public enum Shapes
    {
        Oval,
        Rectangle,
        None
    }

    public interface IFreezeRegionViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        Shapes Shape { get; set; }

        bool? Invert { get; set; }
        double Rotation { get; set; }
        double CornerRadius { get; set; }
        /// <summary>
        /// Nullable like Invert, so the binding can hold a value other than true or false.
        /// </summary>
        bool? FreezeEndFrame { get; set; }
        double Blend { get; set; }
        double Opacity { get; set; }

        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
    }
}
