/*
 * Contract for one download that runs asynchronously, can be cancelled or failed, and announces
 * completion.
 */
using System;
using System.Threading.Tasks;

namespace Downloads
{
    public interface IDownloader
    {
        Task DownloadAsync();
        void CancelDownload();
        event EventHandler<DownloadFinishedEventArgs> DownloadFinished;
        void ReportFailure(string message);
        bool IsDownloading();
    }
}
