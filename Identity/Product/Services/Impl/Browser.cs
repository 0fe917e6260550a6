/*
 * Opens a URI with the system's default handler by shell-executing its absolute form as a new
 * process.
 */
using System;
using System.Diagnostics;
using Identity.Product.Services.Interfaces;

namespace Identity.Product.Services.Impl
{
    internal sealed class Browser : IBrowser
    {
        public void OpenNewWindow(Uri uri)
        {
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
