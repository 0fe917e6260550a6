/*
 * Code-behind for a user control with no logic of its own; its constructor only loads the
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

using WPFSharedFiles;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    /// <summary>
    /// Interaction logic for PropertiesPanelBasic.xaml
    /// </summary>
    public partial class PropertiesPanelBasic : UserControl
    {

        public PropertiesPanelBasic()
        {
            this.InitializeComponent();
        }

    }
}
