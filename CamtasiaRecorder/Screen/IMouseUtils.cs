/*
 * Reads and moves the mouse pointer position as a WPF Point.
 */
using System.Windows;

namespace CamtasiaRecorder.Screen
{
    public interface IMouseUtils
    {
        Point GetMousePosition();

        void SetMousePosition(Point pt);
    }
}
