// Stand-in for the support server's upload endpoint: "UploadReceiver.exe <port> [folder]" listens on
// 127.0.0.1:<port>, stores each POSTed body in the folder (default "uploads") and answers 200, or 400 when the body is empty.
using System;
using System.IO;
using System.Net;
using System.Net.Mime;

namespace UploadReceiver
{
    static class Program
    {
        static void Main(string[] args)
        {
            var folder = Path.GetFullPath(args.Length > 1 ? args[1] : "uploads");
            Directory.CreateDirectory(folder);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Listening on 127.0.0.1:{args[0]}, storing uploads in {folder}");
            while (true)
            {
                var context = listener.GetContext();
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                if (body.Length == 0)
                {
                    context.Response.StatusCode = 400;
                    Console.WriteLine("Refused an empty upload");
                }
                else
                {
                    var disposition = context.Request.Headers["Content-Disposition"];
                    var name = disposition != null ? new ContentDisposition(disposition).FileName : $"upload-{DateTime.Now.Ticks}";
                    var path = Path.Combine(folder, Path.GetFileName(name));
                    File.WriteAllBytes(path, body.ToArray());
                    Console.WriteLine($"Stored {path} ({body.Length} bytes)");
                }
                context.Response.Close();
            }
        }
    }
}
