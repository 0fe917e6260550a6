/*
 * Gives the panel three effect lists: effects with properties, source effects, and effects on the
 * selected media. Each list starts empty, though the public setters allow null.
 */
using System;
using System.Collections.Generic;
using InteropDependencies.Effects;

namespace InteropDependencies.PropertiesPanel
{
    public class EffectSelectionArgs : EventArgs
    {
        public List<PropertiesEffectDef> EffectsInSelection { get; set; } = new List<PropertiesEffectDef>();
        public List<SourceEffectDef> SourceEffects { get; set; } = new List<SourceEffectDef>();
        public List<EffectDef> EffectsOnSelectedMedia { get; set; } = new List<EffectDef>();
    }
}
