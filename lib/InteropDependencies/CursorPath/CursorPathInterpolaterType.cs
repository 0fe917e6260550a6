/*
 * Easing choices for a cursor path; unlike PathInterpolaterType, it has no None member.
 */
namespace InteropDependencies.CursorPath
{
    public enum CursorPathInterpolaterType
    {
        EaseBoth,
        EaseIn,
        EaseOut,
        EaseNone
    }
}
