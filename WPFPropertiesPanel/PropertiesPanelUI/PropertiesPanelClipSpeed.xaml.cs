/*
 * Backs a WPF user control whose sole behavior is building its markup content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelClipSpeed : UserControl
    {
        public PropertiesPanelClipSpeed()
        {
            this.InitializeComponent();
        }
    }
}
