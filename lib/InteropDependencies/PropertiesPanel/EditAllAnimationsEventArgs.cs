/*
 * An empty payload; only whether UpdateUIEventArgs holds one or null is informative.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class EditAllAnimationsEventArgs : EventArgs
    {
    }
}
