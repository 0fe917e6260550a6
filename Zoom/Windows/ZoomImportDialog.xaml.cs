/*
 * Code-behind for the Zoom import dialog content; its constructor only loads the XAML-defined
 * layout through InitializeComponent.
 */
using PluginCommon.Utils;
using System.Windows;
using Zoom.Authentication;
using Zoom.EventArgs;
using Zoom.Views;

namespace Zoom.Windows
{
    /// <summary>
    /// Interaction logic for ZoomImportDialog.xaml
    /// </summary>
    public partial class ZoomImportDialog : PluginCommon.UI.PluginDialogContent
    {
        public ZoomImportDialog()
        {
            InitializeComponent();
            
        }
    }
}
