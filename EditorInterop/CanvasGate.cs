/*
 * Raises CanvasZoomUpdated whenever the native canvas reports a new zoom level and shrink-to-fit
 * flag, packing both into CanvasZoomEventArgs. Unlike the BaseGate-derived gates it implements
 * IDisposable itself, and every dispose path calls ReleaseCanvas.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using EditorMediaLib;
using InteropDependencies.Canvas;

namespace EditorInterop
{
public partial class CanvasGate : InteropDependencies.Canvas.ICanvasGate, IDisposable
{
    private CanvasZoomUpdateDelegate _canvasZoomUpdateDelegate;
    private unsafe ICanvas* _canvas;

    public virtual event EventHandler<CanvasZoomEventArgs> CanvasZoomUpdated;

    protected virtual void raise_CanvasZoomUpdated(object sender, CanvasZoomEventArgs e)
    {
      EventHandler<CanvasZoomEventArgs> handler = CanvasZoomUpdated;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    private void CanvasZoomLevelUpdated(double level, [MarshalAs(UnmanagedType.U1)] bool shrinkToFit)
    {
      // level and shrinkToFit map straight onto CanvasZoomLevel and CanvasFit with no conversion
      // or range check.
      CanvasZoomEventArgs args = new CanvasZoomEventArgs();
      args.CanvasZoomLevel = level;
      args.CanvasFit = shrinkToFit;
      raise_CanvasZoomUpdated(this, args);
    }

    /// <summary>
    /// Both disposing and finalizing take the same path, so ReleaseCanvas must tolerate
    /// running from the finalizer thread.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseCanvas();
      }
      else
      {
        ReleaseCanvas();
      }
    }

    public void Dispose()
    {
      // SuppressFinalize comes after the release, so finalization is skipped only once
      // Dispose(true) has returned; if ReleaseCanvas throws, it is not reached.
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private delegate void CanvasZoomUpdateDelegate(double level, [MarshalAs(UnmanagedType.U1)] bool shrinkToFit);
  }
}
