/*
 * Output module of the Zoom plugin, created by ZoomPlugin alongside the import module. Its
 * capability overrides declare that it can cancel, report progress and show options, but cannot
 * output several items at once or show a menu. MP4 is its only listed format. Preparation is
 * forced onto the WPF UI thread, shows a message box and returns false; the output step runs on a
 * thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObsaDex.ExtensibilityFramework.Plugins.Output;
using ObsaDex.ExtensibilityFramework.Plugins;
using static CommonManagedRes.PluginResources;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Zoom
{
    public class ZoomOutput : ObsaDexOutput
    {
        public static IPluginContext Context { get; private set; }
        /// <summary>
        /// Read from the running WPF application on every access, so it needs Application.Current
        /// to exist.
        /// </summary>
        public static Dispatcher UIThreadDispatcher => Application.Current.Dispatcher;

        public ZoomOutput(ObsaDexPlugin plugin, ObsaDex.ExtensibilityFramework.IAppContextProvider appContextProvider, string moduleId) : base(plugin, appContextProvider, moduleId)
        {
        }

        public override bool CanCancel
        {
            get
            {
                return true;
            }
        }

        public override bool CanReportProgress
        {
            get
            {
                return true;
            }
        }

        public override bool CanShowOptions
        {
            get
            {
                return true;
            }
        }

        public override bool CanOutputMultiple
        {
            get
            {
                return false;
            }
        }

        public override bool HasMenu
        {
            get
            {
                return false;
            }
        }

        public override IEnumerable<FileFormat> SupportedFileFormats
        {
            get
            {
                return new List<FileFormat>()
                {
                    FileFormat.Mp4
                };
            }
        }

        protected async override Task<bool> PrepareOutputAsync(string suggestedFileName, IEnumerable<FileMetadata> files, bool promptlessOutput)
        {
            if (!UIThreadDispatcher.CheckAccess())
            {
                // Off the UI thread, the method calls itself again through the dispatcher. In that
                // call CheckAccess is true, so the message box is shown on the UI thread, and the
                // task it returns is awaited here.
                return await UIThreadDispatcher.Invoke(() => PrepareOutputAsync(suggestedFileName, files, promptlessOutput)).ConfigureAwait(false);
            }

            try
            {
                MessageBox.Show($"Output is not functional at the moment :(");
                return false;
            }
            catch
            {
                throw;
            }
        }

        protected async override Task<OutputResultInfo> OutputAsync(IEnumerable<FileMetadata> files, IOutputListener listener, CancellationToken cancelToken)
        {
            // Task.Run moves the synchronous Output work off the caller's thread.
            return await Task.Run(() => Output(files, listener, cancelToken));
        }

        private OutputResultInfo Output(IEnumerable<FileMetadata> files, IOutputListener listener, CancellationToken cancelToken)
        {
            try
            {
                return default(OutputResultInfo);
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result whose text joins the general error string
                // and the exception message.
                return FailedResult(ErrorGeneral + " " + ex.Message);
            }
        }

        public override void ShowOptions()
        {
        }
    }
}
