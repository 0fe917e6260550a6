/*
 * Has no members, so only its presence in AnnotationEventArgs.RemixLineArgs is informative.
 */
using System;

namespace InteropDependencies.Annotations
{
    public class RemixLineEventArgs : EventArgs
    {
    }
}
