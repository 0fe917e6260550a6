/*
 * Event data carrying the identifier of a download that has finished.
 */
using System;

namespace Downloads
{
    public class DownloadFinishedEventArgs : EventArgs
    {
        public DownloadFinishedEventArgs(in Guid downloadId)
        {
            DownloadId = downloadId;
        }

        public Guid DownloadId { get; }
    }
}
