// Stand-in for the native editor engine: the canvas. It keeps the zoom callback that the canvas gate
// registers and calls it when the engine changes the zoom.
using System;

namespace EditorMediaLib
{
    public unsafe struct ICanvas
    {
        private IntPtr _zoomUpdated;

        public static ICanvas* Create()
        {
            return Module1.New<ICanvas>();
        }

        public void SetZoomUpdatedCallback(IntPtr zoomUpdated)
        {
            _zoomUpdated = zoomUpdated;
        }

        public void RaiseZoomUpdated(double level, bool shrinkToFit)
        {
            if (_zoomUpdated != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<double, byte, void>)_zoomUpdated)(level, shrinkToFit ? (byte)1 : (byte)0);
        }
    }
}
