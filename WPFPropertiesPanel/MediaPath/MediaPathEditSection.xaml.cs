/*
 * Code-behind for a WPF user control; its constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.MediaPath
{
    public partial class MediaPathEditSection : UserControl
    {
        public MediaPathEditSection()
        {
            InitializeComponent();
        }
    }
}
