/*
 * Event data carrying the index of the newly selected tab.
 */
using System;

namespace WPFPropertiesPanel.SelectionLogic
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public int SelectedTabIndex { get; set; }
    }
}
