/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent to construct
 * the XAML-declared content.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelColorAdjustmentSection : UserControl
    {
        public PropertiesPanelColorAdjustmentSection()
        {
            this.InitializeComponent();
        }
    }
}
