/*
 * Builds a window of a given type, owned by a native window handle.
 */
using System;
using Identity.Product.UI.Interfaces.Window;

namespace Identity.Product.UI.Interfaces
{
    public interface IWindowFactory
    {
        IWindow Create(WindowType type, IntPtr owner);
    }
}
