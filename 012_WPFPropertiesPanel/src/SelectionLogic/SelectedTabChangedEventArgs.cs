using System;

namespace WPFPropertiesPanel.SelectionLogic
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
    }
}
