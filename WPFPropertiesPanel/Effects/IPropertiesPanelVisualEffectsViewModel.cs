/*
 * Receives the visual effect state of the selection through many narrow update methods. Effect
 * definition lists drive the visible effects and their dynamic properties. Dictionaries keyed by
 * property type carry double, int and string values, and property type lists carry indeterminate
 * and revertable flags. Event args carry ease-in/out, effect, hotspot and media path updates.
 */
using System.Collections.Generic;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;

namespace WPFPropertiesPanel.Effects
{
    public interface IPropertiesPanelVisualEffectsViewModel
    {
        void UpdateVisibleEffects(IEnumerable<PropertiesEffectDef> effectsInSelection);
        void UpdateDynamicEffectProperties(IEnumerable<PropertiesEffectDef> effectsInSelection);

        void UpdateBlendingRangePreset();
        void UpdateBypassableEffects();
        void UpdateDoubleProperties(IReadOnlyDictionary<PropertyType, double> doubleProps);
        void UpdateEaseInOutProperties(EaseInOutEventArgs args);
        void UpdateEffectProperties(VisualEffectEventArgs args);
        void UpdateIndeterminateProperties(List<PropertyType> indeterminateProperties);
        void UpdateHotspotProperties(UpdateUIEventArgs args);
        void UpdateIntProperties(IReadOnlyDictionary<PropertyType, int> intProps);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void UpdateStringProperties(IReadOnlyDictionary<PropertyType, string> stringProps);
        void UpdateMediaPathUI(UpdateUIEventArgs args);
    }
}
