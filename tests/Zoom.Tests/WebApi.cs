/*
 * Seeds a JSON data file with one user, one client and four meetings dated back from a chosen day,
 * serves it from a local web API server for the life of the object, and hands out authentication
 * managers whose browser step is a plain HTTP GET of the login URL. Dispose stops the server and
 * deletes the data file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Zoom.Authentication;
using ZoomWebApi;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Zoom.Tests
{
    /// <summary>
    /// Runs the web-API stand-in at the address App.config gives the plug-in, with meetings dated relative to today,
    /// and signs in through it as a browser would.
    /// </summary>
    internal sealed class WebApi : IDisposable
    {
        private static readonly HttpClient Browser = new HttpClient();
        private readonly WebApiServer _server;
        private readonly string _dataFile = Path.GetTempFileName();

        public WebApi(int pageSize = 30, int tokenLifetimeSeconds = 3600, DateTime? today = null)
        {
            DateTime day = today ?? DateTime.UtcNow.Date;
            // Builds one meeting started at 09:00 daysAgo days before day, with id equal to
            // daysAgo and each file starting minute minutes later; an MP4 file is marked as shared
            // screen with speaker view and any other type as audio only.
            JObject Meeting(string uuid, int daysAgo, params (string id, int minute, long size, string type)[] files) => new JObject
            {
                ["uuid"] = uuid,
                ["id"] = daysAgo,
                ["topic"] = "Meeting " + uuid,
                ["start_time"] = day.AddDays(-daysAgo).AddHours(9),
                ["recording_files"] = new JArray(files.Select(file => new JObject
                {
                    ["id"] = file.id,
                    ["recording_start"] = day.AddDays(-daysAgo).AddHours(9).AddMinutes(file.minute),
                    ["file_type"] = file.type,
                    ["file_extension"] = file.type,
                    ["file_size"] = file.size,
                    ["recording_type"] = file.type == "MP4" ? "shared_screen_with_speaker_view" : "audio_only"
                }))
            };
            var data = new JObject
            {
                ["clients"] = new JArray(new JObject { ["client_id"] = "YOUR_CLIENT_ID", ["redirect_uris"] = new JArray("http://127.0.0.1:8080") }),
                ["user"] = new JObject { ["display_name"] = "Jill Chill", ["pic_url"] = "http://127.0.0.1/jill.png" },
                ["meetings"] = new JArray(
                    Meeting("A", 1, ("a1", 0, 300000, "MP4"), ("a2", 0, 1000, "M4A")),
                    Meeting("B", 2, ("b1", 0, 2000, "MP4")),
                    Meeting("C", 3, ("c1", 0, 3000, "MP4"), ("c2", 30, 4000, "MP4")),
                    Meeting("D", 70, ("d1", 0, 5000, "MP4")))
            };
            File.WriteAllText(_dataFile, data.ToString());
            _server = new WebApiServer("http://127.0.0.1:18081", _dataFile, pageSize, tokenLifetimeSeconds);
            _server.Start();
        }

        public int BrowserOpened { get; private set; }

        /// <summary>
        /// Each call counts a browser opening and sends the GET without awaiting it, so the sign-in
        /// flow carries on while the request completes; alterLoginUrl lets a test rewrite the URL
        /// first.
        /// </summary>
        public ZoomAuthenticationManager NewAuthenticationManager(Func<string, string> alterLoginUrl = null) =>
            new ZoomAuthenticationManager(url =>
            {
                BrowserOpened++;
                _ = Browser.GetAsync(alterLoginUrl == null ? url : alterLoginUrl(url));
            });

        public void Dispose()
        {
            _server.Dispose();
            File.Delete(_dataFile);
        }
    }
}
