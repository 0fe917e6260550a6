/*
 * Supplies the virtual screen bounds and each screen's bounds as System.Drawing rectangles.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CamtasiaRecorder.Screen
{
    public interface IScreenInfoProvider
    {
        Rectangle VirtualScreen { get;  }
        List<Rectangle> AllScreens { get;  }
    }
}
