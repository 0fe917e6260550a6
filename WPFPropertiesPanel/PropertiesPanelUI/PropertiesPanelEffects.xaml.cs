/*
 * Code-behind for a WPF user control that only loads its XAML content in the constructor.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelEffects : UserControl
    {
        public PropertiesPanelEffects()
        {
            this.InitializeComponent();
        }
    }
}
