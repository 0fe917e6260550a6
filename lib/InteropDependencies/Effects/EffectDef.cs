using System;

namespace InteropDependencies.Effects
{
    /// <summary>
    /// Identifies an effect by model name and category; two definitions with the same name and
    /// category are the same effect, whichever of == and Equals compares them.
    /// </summary>
    public class EffectDef : IEquatable<EffectDef>
    {
        public EffectDef(string modelName, string category)
        {
            ModelName = modelName;
            Category = category;
        }

        public string ModelName { get; }
        public string Category { get; }

        public bool Equals(EffectDef other) => !(other is null) && ModelName == other.ModelName && Category == other.Category;

        public override bool Equals(object obj) => Equals(obj as EffectDef);

        public override int GetHashCode() => ((ModelName?.GetHashCode() ?? 0) * 397) ^ (Category?.GetHashCode() ?? 0);

        public static bool operator ==(EffectDef left, EffectDef right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(EffectDef left, EffectDef right) => !(left == right);
    }
}
