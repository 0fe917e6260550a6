/*
 * Controls media path editing on the selected media: it ends editing, queries the mode, checks and
 * sets keyframe line and interpolation types, and toggles auto orient.
 */
namespace InteropDependencies.PathEdit
{
    public interface IPathEditGate
    {
        void StopEditingMediaPath();
        bool IsAnySelectedMediaInMediaPathEditingMode();
        bool CanChangeAnySelectedMediaPathKeyframeToLineType(PathLineType type);
        void SetMediaPathLineType(PathLineType type);
        void SetMediaPathPointInterpolaterType(PathInterpolaterType type);
        void SetAutoOrient(bool autoOrient);
    }
}
