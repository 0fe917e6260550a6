/*
 * Code-behind for a WPF user control that only builds its markup-defined content when constructed.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelCursor : UserControl
    {
        public PropertiesPanelCursor()
        {
            this.InitializeComponent();
        }
    }
}
