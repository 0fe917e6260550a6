/*
 * Carries whether one or several placeholder media are selected, along with a name and a note.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class PlaceholderMediaPropertiesEventArgs : EventArgs
    {
        public bool PlaceholderMediaSelected { get; set; }
        public bool MultiplePlaceholderMediaSelected { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
    }
}
