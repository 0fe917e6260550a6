/*
 * Accepts source effect definitions through two methods, one that updates the effects themselves
 * and one that updates only their properties.
 */
using System.Collections.Generic;
using InteropDependencies.Effects;

namespace WPFPropertiesPanel.Effects
{
    public interface IPropertiesPanelSourceEffectsViewModel
    {
        void UpdateSourceEffects(IEnumerable<SourceEffectDef> sourceEffects);
        void UpdateSourceEffectProperties(IEnumerable<SourceEffectDef> sourceEffects);
    }
}
