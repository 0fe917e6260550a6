// Stand-in for the meeting service's web API (not available here): starts WebApiServer on 127.0.0.1.
using System;
using System.IO;
using System.Threading;

namespace ZoomWebApi
{
    public static class Program
    {
        public static void Main()
        {
            string baseUrl = "http://127.0.0.1:18080";
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meetings.json");
            using (var server = new WebApiServer(baseUrl, dataFile))
            {
                server.Start();
                Console.WriteLine($"Web API stand-in on {baseUrl} serving {dataFile}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
