/*
 * Declares no members; only whether AnnotationEventArgs.SpotlightOrPixelateCalloutArgs holds one
 * carries meaning.
 */
using System;

namespace InteropDependencies.Annotations
{
    public class SpotlightOrPixelateEventArgs : EventArgs
    {
    }
}
