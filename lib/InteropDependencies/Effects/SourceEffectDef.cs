/*
 * An EffectDef with its own parameter list but no easing; equality ignores the list and compares
 * only name and category.
 */
using System.Collections.Generic;
using InteropDependencies.Model;

namespace InteropDependencies.Effects
{
    public class SourceEffectDef : EffectDef
    {
        public SourceEffectDef(string modelName, string category) : base(modelName, category)
        {
        }

        public List<DynamicProperty> Properties { get; } = new List<DynamicProperty>();
    }
}
