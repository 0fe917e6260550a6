using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zoom.ZoomAPI
{
    public interface IDownloadAPI
    {
        /// <summary>
        /// Cancellation comes only through the token; progressCallback receives an int and must
        /// return a bool.
        /// </summary>
        Task<string> DownloadRecordingAsync(string downloadURL, string downloadFilePath, CancellationToken cancellationToken, Func<int, bool> progressCallback);
    }
}
