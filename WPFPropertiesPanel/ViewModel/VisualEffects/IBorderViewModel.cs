/*
 * Border section contract: colour, thickness, colour swatch visibility, bypass state, and which
 * border properties can be reverted.
 */
using System.Collections.Generic;
using System.Windows.Media;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IBorderViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        Color BorderColor { get; set; }
        double BorderThickness { get; set; }
        bool ShowBorderColorSwatch { get; set; }
        void UpdateBorderRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
