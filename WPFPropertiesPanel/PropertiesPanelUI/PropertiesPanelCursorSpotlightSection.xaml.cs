/*
 * Code-behind for a WPF user control whose only behavior is loading its XAML-defined content via
 * InitializeComponent at construction.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelCursorSpotlightSection : UserControl
    {
        public PropertiesPanelCursorSpotlightSection()
        {
            this.InitializeComponent();
        }
    }
}
