/*
 * Code-behind for a WPF user control whose constructor only loads its paired XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelBlurSection : UserControl
    {
        public PropertiesPanelBlurSection()
        {
            this.InitializeComponent();
        }
    }
}
