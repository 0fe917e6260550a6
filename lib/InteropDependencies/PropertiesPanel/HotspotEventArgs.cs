/*
 * An empty payload carried by UpdateUIEventArgs.HotspotArgs.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class HotspotEventArgs : EventArgs
    {
    }
}
