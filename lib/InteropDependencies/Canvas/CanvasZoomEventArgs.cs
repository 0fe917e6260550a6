/*
 * Carries the canvas zoom level and whether the canvas is set to fit.
 */
using System;

namespace InteropDependencies.Canvas
{
    public class CanvasZoomEventArgs : EventArgs
    {
        public double CanvasZoomLevel { get; set; }

        public bool CanvasFit { get; set; }
    }
}
