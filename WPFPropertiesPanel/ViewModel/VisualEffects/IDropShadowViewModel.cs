/*
 * Drop shadow section contract: colour, offset, angle, opacity and blur, swatch visibility, a
 * quick angle chosen as a Direction with its own visibility flag, bypass state, ease times and
 * revert flags.
 */
using System.Collections.Generic;
using System.Windows.Media;
using WPFCommonControls;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IDropShadowViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        Color DropShadowColor { get; set; }
        double DropShadowOffset { get; set; }
        double DropShadowAngle { get; set; }
        double DropShadowOpacity { get; set; }
        double DropShadowBlur { get; set; }
        bool ShowDropShadowColorSwatch { get; set; }
        Direction QuickDropShadowAngle { get; set; }
        bool ShowQuickDropShadowAngle { get; set; }
        void UpdateDropShadowEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateDropShadowRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
