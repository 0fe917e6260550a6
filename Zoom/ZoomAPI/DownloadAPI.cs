/*
 * Downloads one recording file to disk. It gets a fresh access token and appends it to the
 * download URL as a query parameter. It then streams the response body into the target file in 1
 * KB chunks, reporting percentage progress when the server gives a length. The caller's
 * cancellation token covers the request and every read and write, and the method returns the path
 * it wrote.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zoom.Authentication;

namespace Zoom.ZoomAPI
{
    public class DownloadAPI : IDownloadAPI
    {
        private IZoomAuthenticationManager _zoomAuthenticationManager;

        public DownloadAPI(IZoomAuthenticationManager zoomAuthenticationManager)
        {
            _zoomAuthenticationManager = zoomAuthenticationManager ?? throw new ArgumentNullException(nameof(zoomAuthenticationManager));
        }

        public async Task<string> DownloadRecordingAsync(string downloadURL, string downloadFilePath, CancellationToken cancellationToken, Func<int, bool> progressCallback)
        {
            string accessToken = await _zoomAuthenticationManager.GetAccessTokenAsync();
            // The token is joined with '?', so it becomes the URL's query string.
            downloadURL += "?access_token=" + accessToken;

            
            using HttpClient httpClient = new HttpClient();

            using HttpResponseMessage response = await httpClient.GetAsync(downloadURL, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

            // This throws on a non-success status before the file stream is opened, so a failed
            // request does not touch the target path.
            response.EnsureSuccessStatusCode();

            // ContentLength is null when the server sends no length. The -1 then marks the size as
            // unknown and the progress callback is never called.
            long totalBytes = response.Content.Headers.ContentLength ?? -1;
            bool canReportProgress = totalBytes != -1;
            // FileMode.Create replaces any file already at this path.
            using (var fileStream = new FileStream(downloadFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
            using (var contentStream = await response.Content.ReadAsStreamAsync())
            {
                byte[] buffer = new byte[1024];
                long totalRead = 0;
                int read;

                while ((read = await contentStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                {
                    await fileStream.WriteAsync(buffer, 0, read, cancellationToken);
                    totalRead += read;
                    if (canReportProgress)
                    {
                        // Whole percent read so far, e.g. 512 of 2048 bytes gives 25. Multiplying
                        // before dividing keeps integer division from dropping to 0.
                        int progress = Convert.ToInt32((totalRead * 100) / totalBytes);
                        progressCallback(progress);
                    }
                }

                return downloadFilePath;
            }
        }
    }
}
