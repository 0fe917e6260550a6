// Stand-in for the native editor engine: the canvas. It keeps the zoom callback that the canvas gate
// registers and calls it when the engine changes the zoom.
using System;
using System.Runtime.InteropServices;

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
                Marshal.GetDelegateForFunctionPointer<ZoomCallback>(_zoomUpdated)(level, shrinkToFit);
        }

        private delegate void ZoomCallback(double level, [MarshalAs(UnmanagedType.U1)] bool shrinkToFit);
    }
}
