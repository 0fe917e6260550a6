/*
 * Pairs a download status with an untyped payload describing that update.
 */
namespace Downloads
{
    public class DownloadProgress
    {
        public DownloadProgress(DownloadStatus status, params object[] data)
        {
            Status = status;
            // With no extra arguments, params yields an empty array rather than null.
            Data = data;
        }

        public DownloadStatus Status { get; }

        public object[] Data { get; }
    }
}
