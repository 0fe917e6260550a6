/*
 * Code-behind for a WPF user control that does nothing beyond loading its XAML content in the
 * constructor.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelChromaKeySection : UserControl
    {
        public PropertiesPanelChromaKeySection()
        {
            this.InitializeComponent();
        }
    }
}
