/*
 * Defines shape choices and a blur region view model contract with settable shape, geometry, blur,
 * feather, color and opacity values. Update methods push indeterminate and revertable state from
 * property type lists, and ease-in/out state from event args.
 */
using System.Collections.Generic;
using System.Windows.Media;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.BlurRegion
{
    /// <summary>
    /// Has the same three members as the FreezeRegion Shapes enum, but is a separate type, so
    /// values don't convert between the two without a cast.
    /// </summary>
    public enum Shapes
    {
        Oval,
        Rectangle,
        None
    }

    public interface IBlurRegionViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        Shapes Shape { get; set; }

        /// <summary>
        /// Nullable, so the binding can hold a value that is neither true nor false.
        /// </summary>
        bool? Invert { get; set; }
        double Rotation { get; set; }
        double CornerRadius { get; set; }
        double Blur { get; set; }
        double Feather { get; set; }
        double Height { get; set; }
        double Width { get; set; }
        double PositionX { get; set; }
        double PositionY { get; set; }
        Color Color { get; set; }
        double Opacity { get; set; }

        void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
    }
}
