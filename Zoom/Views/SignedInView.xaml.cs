using System.Windows.Controls;

namespace Zoom.Views
{
    /// <summary>
    /// Interaction logic for SignedInView.xaml
    /// </summary>
    public partial class SignedInView : Grid
    {
        /// <summary>
        /// Layout only; content comes from the XAML.
        /// </summary>
        public SignedInView()
        {
            InitializeComponent();
        }
    }
}
