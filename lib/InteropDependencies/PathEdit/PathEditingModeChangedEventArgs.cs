/*
 * An empty payload for MediaPathEditingModeChanged; the event itself is the signal.
 */
using System;

namespace InteropDependencies.PathEdit
{
    public class PathEditingModeChangedEventArgs : EventArgs
    {
    }
}
