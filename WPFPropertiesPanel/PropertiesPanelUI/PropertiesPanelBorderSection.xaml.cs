/*
 * Backs a WPF user control; the constructor just builds the XAML-defined content via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelBorderSection : UserControl
    {
        public PropertiesPanelBorderSection()
        {
            this.InitializeComponent();
        }
    }
}
