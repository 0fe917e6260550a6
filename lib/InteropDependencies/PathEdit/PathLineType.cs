/*
 * Whether each side of a path keyframe is linear or curved, plus None.
 */
namespace InteropDependencies.PathEdit
{
    public enum PathLineType
    {
        None,
        LinearInLinearOut,
        LinearInCurvedOut,
        CurvedInLinearOut,
        CurvedInCurvedOut
    }
}
