/*
 * Tests WindowAccess with a factory whose selection window closes itself as soon as it is shown.
 * The test reads access.Window before and after the modal call and compares the references. With
 * forgetOnClose the closed window is dropped, so the second read returns a different instance;
 * without it, the same one is kept.
 */
using System;
using Identity.Product.UI;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.Interfaces.Window;
using Xunit;

namespace Identity.Tests
{
    public class WindowAccessTests
    {
        private sealed class SelfClosingWindow : ISelection
        {
            public object ViewModel { get; set; }
            public Outcome ModalResult { get; set; }
            public string SelectedItem => "KEY-1";
            public event EventHandler Closed;
            /// <summary>
            /// Closing inside ShowModal raises Closed before ShowModal returns, just as if the user
            /// had dismissed the dialog.
            /// </summary>
            public bool ShowModal() { Close(); return true; }
            public void Close() => Closed?.Invoke(this, EventArgs.Empty);
        }

        private sealed class Factory : IWindowFactory
        {
            public IWindow Create(WindowType type, IntPtr owner) => new SelfClosingWindow();
        }

        /// <summary>
        /// The controller reads the chosen key from the selection window after it has closed, then shuts it down.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void A_closed_window_is_kept_until_shutdown_unless_it_is_forgotten_on_close(bool forgetOnClose, bool kept)
        {
            var access = new WindowAccess<ISelection>(new Factory(), WindowType.Selection, () => IntPtr.Zero, forgetOnClose);
            var window = access.Window;

            window.ShowModal();

            Assert.Equal(kept, ReferenceEquals(window, access.Window));
        }
    }
}
