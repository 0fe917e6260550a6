/*
 * Stages of an upload, from preparing through success or cancellation.
 */
namespace SupportTool.Main
{
    public enum UploadingState
    {
        Preparing,
        Transmitting,
        Success,
        Cancelling,
        Cancelled
    };
}
