using System.Windows;
using System.Windows.Controls;

namespace PluginCommon.UI
{
    /// <summary>
    /// Content of a plug-in dialog; ShowDialog hosts it in a modal window.
    /// </summary>
    public class PluginDialogContent : UserControl
    {
        private Window _window;

        public string Title { get; set; }

        public bool? ShowDialog()
        {
            _window = new Window
            {
                Title = Title,
                Content = this,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            return _window.ShowDialog();
        }

        public void Close() => _window?.Close();
    }
}
