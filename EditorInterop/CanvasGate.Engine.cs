/*
 * Registers a zoom-update callback with the native canvas on construction and removes it in
 * ReleaseCanvas; the finalizer routes through Dispose(false).
 */
using System;
using System.Runtime.InteropServices;
using EditorMediaLib;

namespace EditorInterop
{
public partial class CanvasGate
{
    public unsafe CanvasGate(ICanvas* canvas)
    {
      _canvas = canvas;
      // Kept in a field so the delegate stays reachable while the canvas holds its pointer.
      _canvasZoomUpdateDelegate = CanvasZoomLevelUpdated;
      _canvas->SetZoomUpdatedCallback(Marshal.GetFunctionPointerForDelegate(_canvasZoomUpdateDelegate));
    }

    ~CanvasGate()
    {
      Dispose(false);
    }

    private unsafe void ReleaseCanvas()
    {
      if (_canvas != null)
      {
        _canvas->SetZoomUpdatedCallback(IntPtr.Zero);
        _canvas = null;
      }
    }
}
}
