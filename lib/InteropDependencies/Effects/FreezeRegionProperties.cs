/*
 * Holds the model name string that EffectCollections.FreezeRegionDef uses for its effect.
 */
namespace InteropDependencies.Effects
{
    public static class FreezeRegionProperties
    {
        public const string FreezeRegion = "FreezeRegion";
    }
}
