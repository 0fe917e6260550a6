using System;
using System.Net.Sockets;
using Identity.Product.Services.Impl;

namespace Identity.Product.UI.Utils
{
    public static class Connection
    {
        /// <summary>
        /// True when the sign-in service's host accepts a connection within five seconds.
        /// </summary>
        public static bool Available()
        {
            var address = Settings.ServerAddress;
            try
            {
                using (var client = new TcpClient())
                    return client.ConnectAsync(address.Host, address.Port).Wait(TimeSpan.FromSeconds(5)) && client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
