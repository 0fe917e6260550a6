/*
 * Code-behind for a user control; constructing it only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Interaction logic for DynamicEffectPropertiesView.xaml
    /// </summary>
    public partial class DynamicEffectPropertiesView : UserControl
    {

        public DynamicEffectPropertiesView()
        {
            InitializeComponent();
        }

    }

}
