using System;

namespace InteropDependencies.PropertiesPanel
{
    /// <summary>
    /// One refresh of the panel; each argument group is null when it has nothing to update.
    /// </summary>
    public class UpdateUIEventArgs : EventArgs
    {
        public BasicEventArgs BaseArgs { get; set; }
        public MediaPathEventArgs MediaPathArgs { get; set; }
        public MarkersEventArgs MarkersArgs { get; set; }
        public HotspotEventArgs HotspotArgs { get; set; }
    }
}
