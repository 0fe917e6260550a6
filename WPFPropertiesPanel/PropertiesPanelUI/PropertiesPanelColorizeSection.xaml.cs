/*
 * Backs a WPF user control whose constructor just loads its XAML layout via InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelColorizeSection : UserControl
    {
        public PropertiesPanelColorizeSection()
        {
            this.InitializeComponent();
        }
    }
}
