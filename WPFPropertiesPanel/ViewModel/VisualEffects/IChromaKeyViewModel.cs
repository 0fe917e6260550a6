/*
 * Chroma key section contract: key colour, tolerance, softness, hue, defringe and invert settings,
 * swatch visibility, bypass state, and revert flags for its properties.
 */
using System.Collections.Generic;
using System.Windows.Media;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IChromaKeyViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        Color ChromaKeyColor { get; set; }
        double ChromaKeyTolerance { get; set; }
        double ChromaKeySoftness { get; set; }
        double ChromaKeyHue { get; set; }
        double ChromaKeyDefringe { get; set; }
        bool ChromaKeyInvert { get; set; }
        bool ShowChromaKeyColorSwatch { get; set; }
        void UpdateChromaKeyRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
