/*
 * Tests that DownloadAPI writes a recording served by the local WebApi fixture to a file,
 * reporting progress through a callback that returns true.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zoom.ZoomAPI;

namespace Zoom.Tests
{
    public class DownloadAPITests
    {
        [Fact]
        public async Task DownloadRecording_WritesFileAndReportsRisingPercentages()
        {
            using var webApi = new WebApi();
            var downloadAPI = new DownloadAPI(webApi.NewAuthenticationManager());
            string path = Path.GetTempFileName();
            var percentages = new List<int>();

            string written = await downloadAPI.DownloadRecordingAsync("http://127.0.0.1:18081/rec/download/a1", path, CancellationToken.None, percentage =>
            {
                percentages.Add(percentage);
                return true;
            });

            // The fixture's body is 300000 bytes and starts with "a1a1". The temp file is deleted
            // before the asserts run.
            byte[] bytes = File.ReadAllBytes(written);
            File.Delete(path);
            Assert.Equal(300000, bytes.Length);
            Assert.Equal("a1a1", Encoding.ASCII.GetString(bytes, 0, 4));
            // Percentages must never decrease, must start below 10 and must end at exactly 100.
            Assert.Equal(percentages.OrderBy(p => p), percentages);
            Assert.Equal(100, percentages.Last());
            Assert.True(percentages.First() < 10);
        }
    }
}
