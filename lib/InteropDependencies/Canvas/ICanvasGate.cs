/*
 * Raises CanvasZoomUpdated with the new zoom level and the fit flag.
 */
using System;

namespace InteropDependencies.Canvas
{
    public interface ICanvasGate
    {
        event EventHandler<CanvasZoomEventArgs> CanvasZoomUpdated;
    }
}
