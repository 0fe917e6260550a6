namespace InteropDependencies.Effects
{
    /// <summary>
    /// Definitions of the effects that have a section of their own in the properties panel.
    /// </summary>
    public static class EffectCollections
    {
        private const string VisualEffectsCategory = "categoryVisualEffects";

        public static EffectDef FreezeRegionDef { get; } = new EffectDef(FreezeRegionProperties.FreezeRegion, VisualEffectsCategory);
        public static EffectDef MediaPathDef { get; } = new EffectDef("MediaPath", VisualEffectsCategory);
        public static EffectDef BackgroundRemovalDef { get; } = new EffectDef("BackgroundRemoval", VisualEffectsCategory);
        public static EffectDef GlowDef { get; } = new EffectDef("Glow", VisualEffectsCategory);
    }
}
