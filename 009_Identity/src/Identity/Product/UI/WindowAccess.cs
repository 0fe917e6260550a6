using System;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.Interfaces.Window;

namespace Identity.Product.UI
{
    /// <summary>
    /// Creates its window on first use and forgets it once it is closed; an owned window gets the
    /// parent provider's window as its owner.
    /// </summary>
    public sealed class WindowAccess<T> where T : class, IWindow
    {
        private readonly IWindowFactory _factory;
        private readonly WindowType _type;
        private readonly Func<IntPtr> _parentWindowProvider;
        private readonly bool _owned;
        private T _window;

        public WindowAccess(IWindowFactory factory, WindowType type, Func<IntPtr> parentWindowProvider, bool owned)
        {
            _factory = factory;
            _type = type;
            _parentWindowProvider = parentWindowProvider;
            _owned = owned;
        }

        public bool HasWindow => _window != null;

        public T Window
        {
            get
            {
                if (_window == null)
                {
                    var window = (T)_factory.Create(_type, _owned ? _parentWindowProvider() : IntPtr.Zero);
                    window.Closed += (sender, _) =>
                    {
                        if (ReferenceEquals(sender, _window))
                            _window = null;
                    };
                    _window = window;
                }
                return _window;
            }
        }

        public void Shutdown(Outcome outcome)
        {
            var window = _window;
            if (window == null)
                return;
            _window = null;
            window.ModalResult = outcome;
            window.Close();
        }
    }
}
