/*
 * Client identifier and loopback redirect address used to build the OAuth login URL.
 */
namespace Zoom.ZoomAPI
{
    public static class Constants
    {
        public static string ClientId => "YOUR_CLIENT_ID";
        public static string RedirectUrl => @"http://127.0.0.1:8080";
    }
}
