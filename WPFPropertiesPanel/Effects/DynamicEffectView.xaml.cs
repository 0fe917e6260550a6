using System.Windows.Controls;

namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Interaction logic for DynamicEffectView.xaml
    /// </summary>
    public partial class DynamicEffectView : UserControl
    {
        /// <summary>
        /// The ease text boxes are declared in the XAML.
        /// </summary>
        public DynamicEffectView()
        {
            InitializeComponent();
        }
    }
}
