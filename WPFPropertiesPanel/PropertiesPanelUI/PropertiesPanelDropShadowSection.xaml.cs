/*
 * Backs a WPF user control whose constructor just calls InitializeComponent to create the content
 * declared in its XAML.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelDropShadowSection : UserControl
    {
        public PropertiesPanelDropShadowSection()
        {
            this.InitializeComponent();
        }
    }
}
