using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace WPFTimeline.Dialogs
{
    /// <summary>
    /// Shows the "What's New" image that the editor hands over.
    /// </summary>
    public partial class WhatsNewWindow : Window
    {
        public WhatsNewWindow(string imagePath)
        {
            InitializeComponent();
            WhatsNewImage.Source = new BitmapImage(new Uri(imagePath, UriKind.RelativeOrAbsolute));
        }
    }
}
