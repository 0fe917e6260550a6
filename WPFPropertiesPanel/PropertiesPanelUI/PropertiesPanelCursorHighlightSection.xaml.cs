/*
 * Code-behind for a WPF user control whose constructor only calls InitializeComponent to build its
 * XAML-declared content.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelCursorHighlightSection : UserControl
    {
        public PropertiesPanelCursorHighlightSection()
        {
            this.InitializeComponent();
        }
    }
}
