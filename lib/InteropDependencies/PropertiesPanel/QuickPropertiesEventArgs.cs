/*
 * Reports whether one or several media with quick properties are selected, and lists their quick
 * properties; the list starts empty.
 */
using System;
using System.Collections.Generic;
using InteropDependencies.QuickProperties;

namespace InteropDependencies.PropertiesPanel
{
    public class QuickPropertiesEventArgs : EventArgs
    {
        public bool MediaWithQuickPropertiesSelected { get; set; }
        public bool MultipleQuickPropertyMediaSelected { get; set; }
        public List<BaseQuickProperty> QuickProperties { get; set; } = new List<BaseQuickProperty>();
    }
}
