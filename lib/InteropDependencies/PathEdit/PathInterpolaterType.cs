/*
 * Interpolation choices for media path points, with None as its first member.
 */
namespace InteropDependencies.PathEdit
{
    public enum PathInterpolaterType
    {
        None,
        EaseBoth,
        EaseIn,
        EaseOut,
        EaseNone
    }
}
