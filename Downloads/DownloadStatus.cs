/*
 * Lists the lifecycle states a download can report as its status.
 */
namespace Downloads
{
    public enum DownloadStatus
    {
        FinishedDownloading,
        Canceled,
        Failed,
        Started,
        ProgressChanged,
        Downloading,
        Finished
    }
}
