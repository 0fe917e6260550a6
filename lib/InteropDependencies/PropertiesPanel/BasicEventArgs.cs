using System;

namespace InteropDependencies.PropertiesPanel
{
    public class BasicEventArgs : EventArgs
    {
        public bool AllowMediaPathEditing { get; set; }
    }
}
