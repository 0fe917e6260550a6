/*
 * An empty payload; AnnotationEventArgs.SketchMotionCalloutArgs being set or null is the only
 * information.
 */
using System;

namespace InteropDependencies.Annotations
{
    public class SketchMotionCalloutEventArgs : EventArgs
    {
    }
}
