/*
 * Backs a WPF user control; construction does nothing except load the paired XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelCursorMagnifySection : UserControl
    {
        public PropertiesPanelCursorMagnifySection()
        {
            this.InitializeComponent();
        }
    }
}
