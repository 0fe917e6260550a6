/*
 * Wraps a web client so file downloads can be started, cancelled and observed through events.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading.Tasks;

namespace Downloads
{
    public interface IWebClientWrapper
    {
        event EventHandler<DownloadProgressChangedEventArgs> DownloadProgressChanged;
        /// <summary>
        /// AsyncCompletedEventArgs exposes Cancelled and Error, separating cancellation and failure
        /// from success.
        /// </summary>
        event EventHandler<AsyncCompletedEventArgs> DownloadFileCompleted;
        Task DownloadAsync(string downloadUrl, string destination);
        void CancelAsync();
    }
}
