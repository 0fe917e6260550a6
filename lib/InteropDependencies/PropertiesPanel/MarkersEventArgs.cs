/*
 * An empty payload carried by UpdateUIEventArgs.MarkersArgs.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class MarkersEventArgs : EventArgs
    {
    }
}
