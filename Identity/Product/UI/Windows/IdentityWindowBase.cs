/*
 * WPF base window for the identity windows. Each window sizes to its content, centers on its owner
 * and cannot be resized. Its view-model is its DataContext, and when that view-model is a
 * WindowViewModel, the window subscribes to CloseRequested, stores the requested outcome and
 * closes itself. ShowModal blocks until the window closes and reports whether the outcome was Ok.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Identity.Product.UI.Interfaces.Window;
using Identity.Product.UI.ViewModel;

namespace Identity.Product.UI.Windows
{
    /// <summary>
    /// A window whose view-model is its data context and may close it; ShowModal is true when it was closed with Ok.
    /// </summary>
    public abstract class IdentityWindowBase : Window, IWindow
    {
        /// <summary>
        /// Set once closing has begun, so that a close request raised during closing does not call
        /// Close again, which WPF rejects while a window is closing.
        /// </summary>
        private bool _closing;

        protected IdentityWindowBase()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;
        }

        public object ViewModel
        {
            get => DataContext;
            set
            {
                // The old view-model is unsubscribed first, so a replaced view-model can no longer
                // close this window.
                if (DataContext is WindowViewModel old)
                    old.CloseRequested -= OnCloseRequested;
                DataContext = value;
                if (value is WindowViewModel vm)
                    vm.CloseRequested += OnCloseRequested;
            }
        }

        public Outcome ModalResult { get; set; } = Outcome.Initial;

        public bool ShowModal()
        {
            ShowDialog();
            // Any outcome except Ok, including Initial when nothing set one, returns false.
            return ModalResult == Outcome.Ok;
        }

        public void ShowModeless()
        {
            Show();
        }

        public void BringToFront()
        {
            Activate();
        }

        public void InvokeOnMainThread(Action action)
        {
            // Runs the action synchronously on this window's dispatcher thread and blocks the
            // caller until it finishes.
            Dispatcher.Invoke(action);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The flag is set before base.OnClosing, so Closing handlers and subclass overrides
            // that request a close only record the outcome.
            _closing = true;
            base.OnClosing(e);
        }

        private void OnCloseRequested(object sender, Outcome outcome)
        {
            // The outcome is stored even during closing, so ShowModal reports what the view-model
            // asked for.
            ModalResult = outcome;
            if (!_closing)
                Close();
        }
    }
}
