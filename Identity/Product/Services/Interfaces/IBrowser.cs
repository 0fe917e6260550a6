/*
 * Opens a URI outside the application, such as in a web browser.
 */
using System;

namespace Identity.Product.Services.Interfaces
{
    public interface IBrowser
    {
        void OpenNewWindow(Uri uri);
    }
}
