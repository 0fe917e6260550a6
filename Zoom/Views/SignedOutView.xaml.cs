using System.Windows.Controls;

namespace Zoom.Views
{
    /// <summary>
    /// Interaction logic for SignedOutView.xaml
    /// </summary>
    public partial class SignedOutView : Grid
    {
        /// <summary>
        /// Layout only; content comes from the XAML.
        /// </summary>
        public SignedOutView()
        {
            InitializeComponent();
        }
    }
}
