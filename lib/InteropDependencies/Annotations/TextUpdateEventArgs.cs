/*
 * An empty payload whose presence in AnnotationEventArgs.TextUpdateArgs is its only content.
 */
using System;

namespace InteropDependencies.Annotations
{
    public class TextUpdateEventArgs : EventArgs
    {
    }
}
