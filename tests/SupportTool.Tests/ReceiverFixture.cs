/*
 * Starts UploadReceiver.exe from the test output folder, passing a free port and a fresh temp
 * folder as arguments. The constructor blocks until the process writes its first line of output.
 * Url and Folder tell tests where to send and where uploads land. Dispose kills the process and
 * deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace SupportTool.Tests
{
    /// <summary>
    /// Runs the upload-receiver stand-in on a free loopback port, storing into its own temp folder.
    /// </summary>
    public sealed class ReceiverFixture : IDisposable
    {
        private readonly Process _process;

        public ReceiverFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Url = $"http://127.0.0.1:{FreePort()}/";
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadReceiver.exe");
            _process = Process.Start(new ProcessStartInfo(exe, $"{new Uri(Url).Port} \"{Folder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _process.StandardOutput.ReadLine();
        }

        public string Folder { get; }
        public string Url { get; }

        /// <summary>
        /// Port 0 lets the OS pick a free port, and the listener is stopped so the number can be
        /// reused. SenderTests also uses this to get a port where nothing listens.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
