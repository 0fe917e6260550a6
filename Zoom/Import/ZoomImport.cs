using System.Collections.Generic;
using System.Threading.Tasks;
using ObsaDex.ExtensibilityFramework;
using ObsaDex.ExtensibilityFramework.Plugins;
using ObsaDex.ExtensibilityFramework.Plugins.Import;
using PluginCommon.Utils;
using Zoom.Authentication;
using Zoom.ViewModel;
using Zoom.Windows;

namespace Zoom.Import
{
    public class ZoomImport : ObsaDexImport
    {
        private readonly ZoomAuthenticationManager _zoomAuthenticationManager = new ZoomAuthenticationManager();

        public ZoomImport(ObsaDexPlugin plugin, IAppContextProvider appContextProvider, string moduleId) : base(plugin, appContextProvider, moduleId)
        {
        }

        /// <summary>
        /// Shows the import dialog; once the selected recordings are downloaded into destinationFolder the dialog
        /// closes and their paths go to the host.
        /// </summary>
        public override Task<IEnumerable<string>> ImportAsync(string destinationFolder)
        {
            var viewModel = new ZoomImportDialogViewModel(_zoomAuthenticationManager, new RequestHelper(), destinationFolder);
            ShowDialog(viewModel);
            return Task.FromResult<IEnumerable<string>>(viewModel.DownloadedFiles);
        }

        private static void ShowDialog(ZoomImportDialogViewModel viewModel)
        {
            var dialog = new ZoomImportDialog { DataContext = viewModel };
            viewModel.DownloadCompleted += (sender, e) => dialog.Close();
            dialog.ShowDialog();
        }
    }
}
