/*
 * Maps each WindowType to a concrete WPF window and attaches the native owner handle, so that the
 * window centers over its owner and stays above it.
 */
using System;
using System.Windows.Interop;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.Interfaces.Window;
using Identity.Product.UI.Windows;

namespace Identity.Product.UI
{
    public sealed class WindowFactory : IWindowFactory
    {
        public IWindow Create(WindowType type, IntPtr owner)
        {
            IdentityWindowBase window;
            switch (type)
            {
                case WindowType.Account: window = new AccountWindow(); break;
                case WindowType.Identity: window = new IdentityWindow(); break;
                case WindowType.Message: window = new MessageWindow(); break;
                // Any type not matched above, including Selection, produces a SelectionWindow.
                default: window = new SelectionWindow(); break;
            }
            // A zero handle means no owner is set; otherwise the Win32 owner is set through
            // WindowInteropHelper.
            if (owner != IntPtr.Zero)
                new WindowInteropHelper(window).Owner = owner;
            return window;
        }
    }
}
