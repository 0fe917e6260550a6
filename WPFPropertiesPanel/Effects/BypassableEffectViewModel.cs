/*
 * Caches, for binding, whether the section's effect is bypassed. The value is refreshed only when
 * UpdateIsBypassed queries the properties panel for this effect definition.
 */
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using Prism.Mvvm;

namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Reads whether the section's effect is bypassed on the selection from the properties panel.
    /// </summary>
    public class BypassableEffectViewModel : BindableBase, IBypassableEffectViewModel
    {
        private readonly IPropertiesPanel _propertiesPanel;
        private readonly EffectDef _effectDef;

        public BypassableEffectViewModel(IPropertiesPanel propertiesPanel, EffectDef effectDef)
        {
            _propertiesPanel = propertiesPanel;
            _effectDef = effectDef;
        }

        private bool _isBypassed;
        public bool IsBypassed
        {
            get { return _isBypassed; }
            // Only UpdateIsBypassed sets this, and a change notification is raised only when the
            // value changes.
            private set { SetProperty(ref _isBypassed, value); }
        }

        public void UpdateIsBypassed()
        {
            // The value is re-read on each call; between calls, IsBypassed may be out of date.
            IsBypassed = _propertiesPanel.IsEffectBypassed(_effectDef);
        }
    }
}
