/*
 * Hotspot section contract: bypass state plus updates from marker and hotspot event data.
 */
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    public interface IHotspotViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        void UpdateMarkerProperties(MarkersEventArgs args);
        void UpdateHotspotProperties(HotspotEventArgs args);
    }
}
