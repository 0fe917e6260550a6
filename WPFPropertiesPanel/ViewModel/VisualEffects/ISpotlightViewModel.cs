namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    using System.Collections.Generic;
    using System.Windows.Media;
    using WPFPropertiesPanel.Effects;
    using InteropDependencies.PropertiesPanel;

    /// <summary>
    /// Contract for the spotlight settings panel: colour, brightness, focus and opacity, with
    /// bypass shared through BypassableEffectViewModel.
    /// </summary>
    public interface ISpotlightViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        /// <summary>
        /// Controls whether the colour swatch for Spotlight_Color is shown in the panel.
        /// </summary>
        bool ShowSpotlightColorSwatch { get; set; }

        Color Spotlight_Color { get; set; }

        /// <summary>
        /// Brightness and focus can also be set together through UpdateEaseInOutProperties from the
        /// spotlight wheel.
        /// </summary>
        double Spotlight_Brightness { get; set; }

        double Spotlight_Focus { get; set; }

        double Spotlight_Opacity { get; set; }

        /// <summary>
        /// Updates the Spotlight Effects focus &amp; brightness based on the values from the Spotlight Wheel control.
        /// </summary>
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);

        /// <summary>
        /// Gets Spotlight Color Alpha and Color RGB property types in alpha, R, G, B order.
        /// </summary>
        List<PropertyType> SpotlightColorComponents();

        /// <summary>
        /// Updates the list of revertable properties.
        /// </summary>
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
