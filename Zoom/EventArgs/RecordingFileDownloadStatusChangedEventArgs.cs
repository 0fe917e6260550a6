using Zoom.DataTypes;

namespace Zoom.EventArgs
{
    public class RecordingFileDownloadStatusChangedEventArgs : System.EventArgs
    {
        public RecordingFileDownloadStatusChangedEventArgs(string fileId, DownloadStatus downloadStatus)
        {
            FileId = fileId;
            DownloadStatus = downloadStatus;
        }

        public string FileId { get; }

        public DownloadStatus DownloadStatus { get; }
    }
}
