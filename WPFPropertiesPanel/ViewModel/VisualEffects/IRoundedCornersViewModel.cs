/*
 * Defines what a view model must expose for a rounded-corners effect: one radius, an on/off flag
 * for each of the four corners, a bypassable-effect view model, and a method that takes the
 * revertable property types.
 */
namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    using System.Collections.Generic;
    using WPFPropertiesPanel.Effects;
    using InteropDependencies.PropertiesPanel;

    public interface IRoundedCornersViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        double CornerRoundingRadius { get; set; }
        bool CornerRoundingTopLeft { get; set; }
        bool CornerRoundingTopRight { get; set; }
        bool CornerRoundingBottomLeft { get; set; }
        bool CornerRoundingBottomRight { get; set; }

        void UpdateRoundedCornersRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
