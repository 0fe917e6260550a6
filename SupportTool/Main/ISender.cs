/*
 * Sends file paths and exposes status text describing the outcome.
 */
namespace SupportTool.Main
{
    interface ISender
    {
        string StatusHeader { get; }
        string StatusMessage { get; }

        SendResult SendFiles(params string[] files);
    }
}
