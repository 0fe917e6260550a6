/*
 * An empty payload: only whether AnnotationEventArgs holds one or null carries meaning.
 */
using System;

namespace InteropDependencies.Annotations
{
    public class KeystrokeCalloutEventArgs : EventArgs
    {
    }
}
