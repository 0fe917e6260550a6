/*
 * Lazily holds one window of a given type. The first read of Window asks the factory for a window,
 * owned by whatever handle the parent provider returns at that moment, and keeps it. Later reads
 * return the same instance until Shutdown, or, with forgetOnClose, until that window raises
 * Closed. HasWindow lets callers check for a window without creating one, and Shutdown closes the
 * window with an outcome and forgets it.
 */
using System;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.Interfaces.Window;

namespace Identity.Product.UI
{
    /// <summary>
    /// Creates its window on first use, owned by the parent provider's window, and forgets it at
    /// Shutdown; a window that closes itself (forgetOnClose) is also forgotten once it is closed.
    /// </summary>
    public sealed class WindowAccess<T> where T : class, IWindow
    {
        private readonly IWindowFactory _factory;
        private readonly WindowType _type;
        private readonly Func<IntPtr> _parentWindowProvider;
        private readonly bool _forgetOnClose;
        /// <summary>
        /// The current window, or null; a later read of Window replaces it with a new one.
        /// </summary>
        private T _window;

        public WindowAccess(IWindowFactory factory, WindowType type, Func<IntPtr> parentWindowProvider, bool forgetOnClose)
        {
            _factory = factory;
            _type = type;
            _parentWindowProvider = parentWindowProvider;
            _forgetOnClose = forgetOnClose;
        }

        /// <summary>
        /// Reading this never creates a window, unlike reading Window.
        /// </summary>
        public bool HasWindow => _window != null;

        public T Window
        {
            get
            {
                if (_window == null)
                {
                    // The factory must return a T for this type, or the cast throws
                    // InvalidCastException; the parent handle is read anew on each creation.
                    var window = (T)_factory.Create(_type, _parentWindowProvider());
                    if (_forgetOnClose)
                        window.Closed += (sender, _) =>
                        {
                            // The sender check means that a Closed event from a window that has
                            // since been replaced or shut down does not clear a newer window.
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
            // The field is cleared before Close, so a Closed handler or a read of Window during
            // closing gets a new window instead of the one being closed; a second Shutdown then
            // does nothing.
            var window = _window;
            if (window == null)
                return;
            _window = null;
            // The outcome is set before Close so that a modal caller sees it when ShowModal
            // returns.
            window.ModalResult = outcome;
            window.Close();
        }
    }
}
