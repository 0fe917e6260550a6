using System.Collections.Generic;
using InteropDependencies.Model;

namespace InteropDependencies.Effects
{
    public class SourceEffectDef : EffectDef
    {
        public SourceEffectDef(string modelName, string category, string sourceName) : base(modelName, category)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; }

        public List<DynamicProperty> Properties { get; } = new List<DynamicProperty>();
    }
}
