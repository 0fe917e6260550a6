/*
 * Extends EffectDef with a list of effect parameters and optional easing. Equality is inherited
 * unchanged and compares only model name and category, so the list and easing play no part.
 */
using System.Collections.Generic;
using InteropDependencies.Model;

namespace InteropDependencies.Effects
{
    public class PropertiesEffectDef : EffectDef
    {
        public PropertiesEffectDef(string modelName, string category) : base(modelName, category)
        {
        }

        public List<DynamicProperty> Properties { get; } = new List<DynamicProperty>();

        /// <summary>
        /// Null when the effect carries no easing.
        /// </summary>
        public EffectEasingData EasingData { get; set; }
    }
}
