namespace Zoom.DataTypes
{
    public enum DownloadStatus
    {
        ReadyToDownload,
        Downloading,
        Downloaded,
        Failed
    }
}
