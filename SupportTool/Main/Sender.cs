/*
 * Uploads files to one URL and records a status header and message for display. SendFiles reports
 * Success only when every file is sent; the first exception stops the loop and reports Fail with
 * that exception's message.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace SupportTool.Main
{
    /// <summary>
    /// POSTs each file's bytes to the support server, naming the file in Content-Disposition.
    /// </summary>
    class Sender : ISender
    {
        private readonly string _uploadUrl;

        public Sender(string uploadUrl)
        {
            _uploadUrl = uploadUrl;
        }

        public string StatusHeader { get; private set; }
        public string StatusMessage { get; private set; }

        public SendResult SendFiles(params string[] files)
        {
            try
            {
                foreach (var file in files)
                {
                    // Each file gets its own WebClient, so the Content-Disposition header set for
                    // one file does not carry over to the next.
                    using (var client = new WebClient())
                    {
                        client.Headers["Content-Disposition"] = $"attachment; filename=\"{Path.GetFileName(file)}\"";
                        // The whole file is read into memory before it is posted.
                        client.UploadData(_uploadUrl, "POST", File.ReadAllBytes(file));
                    }
                }
                // The success status is written only after the last upload, so a partial failure
                // never shows it.
                StatusHeader = "Upload complete";
                // Lists only the file names, not full paths, for example "Sent abc.zip to"
                // followed by the URL.
                StatusMessage = $"Sent {string.Join(", ", files.Select(Path.GetFileName))} to {_uploadUrl}";
                return SendResult.Success;
            }
            catch (Exception e)
            {
                // Files after the failing one are not sent, and StatusMessage carries the
                // exception text.
                StatusHeader = "Upload failed";
                StatusMessage = e.Message;
                return SendResult.Fail;
            }
        }
    }
}
