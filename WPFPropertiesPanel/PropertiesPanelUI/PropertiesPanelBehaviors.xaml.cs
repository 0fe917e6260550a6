/*
 * Code-behind for a user control whose constructor only builds the content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    /// <summary>
    /// Interaction logic for PropertiesPanelBehaviors.xaml
    /// </summary>
    public partial class PropertiesPanelBehaviors : UserControl
    {
        public PropertiesPanelBehaviors()
        {
            this.InitializeComponent();
        }
    }
}
