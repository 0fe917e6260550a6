/*
 * Code-behind for a WPF user control; its constructor only loads the paired XAML content via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelHighlightSection : UserControl
    {

        public PropertiesPanelHighlightSection()
        {
            this.InitializeComponent();
        }
    }
}
