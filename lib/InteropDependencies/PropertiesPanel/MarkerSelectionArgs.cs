/*
 * Carries whether a marker is selected and the list of selected markers, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace InteropDependencies.PropertiesPanel
{
    public class MarkerSelectionArgs : EventArgs
    {
        public bool MarkerSelected { get; set; }
        public List<MarkerArgs> MarkersSelected { get; set; } = new List<MarkerArgs>();
    }
}
