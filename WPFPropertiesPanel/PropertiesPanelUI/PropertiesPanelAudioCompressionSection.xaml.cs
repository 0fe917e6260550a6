/*
 * Code-behind for a user control whose content comes from its XAML, which InitializeComponent
 * loads in the constructor.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    /// <summary>
    /// Interaction logic for PropertiesPanelAudioCompressionSection.xaml
    /// </summary>
    public partial class PropertiesPanelAudioCompressionSection : UserControl
    {
        public PropertiesPanelAudioCompressionSection()
        {
            InitializeComponent();
        }
    }
}
