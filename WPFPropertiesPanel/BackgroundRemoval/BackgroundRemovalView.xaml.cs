namespace WPFPropertiesPanel.BackgroundRemoval
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for BackgroundRemovalView.xaml
    /// </summary>
    public partial class BackgroundRemovalView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundRemovalView"/> class.
        /// </summary>
        public BackgroundRemovalView()
        {
            // InitializeComponent loads the XAML markup; the control has no content or bindings
            // until it runs.
            InitializeComponent();
        }
    }
}
