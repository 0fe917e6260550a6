/*
 * Backs a WPF user control whose constructor just builds the markup-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelEmphasizeSection : UserControl
    {
        public PropertiesPanelEmphasizeSection()
        {
            this.InitializeComponent();
        }
    }
}
