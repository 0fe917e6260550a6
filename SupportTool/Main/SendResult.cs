/*
 * Outcome of a send, with success as zero and failure one.
 */
namespace SupportTool.Main
{
    public enum SendResult
    {
        Success = 0,
        Fail = 1
    };
}
