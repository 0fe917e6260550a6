/*
 * Lists effect kinds by name; Glow and FreezeRegion also appear as EffectCollections definitions,
 * which identify effects by string instead.
 */
namespace InteropDependencies.Effects
{
    public enum EffectType
    {
        DropShadow,
        Colorize,
        ColorAdjustment,
        Border,
        ChromaKey,
        Hotspot,
        DeviceFrame,
        Glow,
        ColorTint,
        RoundedCorners,
        Spotlight,
        MediaMatte,
        MotionBlur,
        LUT,
        OutlineEdges,
        BlendMode,
        BlurRegion,
        FreezeRegion
    }
}
