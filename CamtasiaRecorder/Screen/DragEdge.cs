/*
 * The edge or corner being dragged, with None as 0; the rest follow HitTestResult's sizing order.
 */
namespace CamtasiaRecorder.Screen
{
    public enum DragEdge
    {
        None,

        Left,
        Right,
        Top,
        TopLeft,
        TopRight,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
