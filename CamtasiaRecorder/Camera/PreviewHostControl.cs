/*
 * Hosts a native window inside a WPF control and keeps a camera preview controller pointed at that
 * window's handle. The host is built once, on the first Loaded, and both handle changes and
 * visibility changes call UpdateCameraPreview. Stop and show events from the event aggregator are
 * forwarded to the controller with the current handle, and cleanup runs when the parent window
 * starts closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CamtasiaRecorder.Events;
using Prism.Events;
using WPFCommonControls.ExtensionMethods;
using WPFSharedFiles;

namespace CamtasiaRecorder.Camera
{
    public class PreviewHostControl : ContentControl, IDisposable
    {
        public static readonly DependencyProperty CameraPreviewControllerProperty =
            DependencyProperty.Register("CameraPreviewController", typeof(CameraPreviewController),
                                        typeof(PreviewHostControl), new PropertyMetadata(null));

        public static readonly DependencyProperty EventAggregatorProperty =
            DependencyProperty.Register("EventAggregator", typeof(IEventAggregator),
                                        typeof(PreviewHostControl));

        private Win32WndHost _controlHostObject;

        public PreviewHostControl()
        {
            Loaded += OnLoaded;

            IsVisibleChanged += OnIsVisibleChanged;
        }

        public IntPtr PreviewHWND { get; set; }

        public CameraPreviewController CameraPreviewController
        {
            get => (CameraPreviewController) GetValue(CameraPreviewControllerProperty);
            set => SetValue(CameraPreviewControllerProperty, value);
        }

        public IEventAggregator EventAggregator
        {
            get => (IEventAggregator) GetValue(EventAggregatorProperty);
            set => SetValue(EventAggregatorProperty, value);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Undoes OnLoaded: it detaches the handle handler, disposes the host, then drops
                // both aggregator subscriptions.
                _controlHostObject.HostHandleChanged -= PreviewHandleChanged;
                _controlHostObject.Dispose();
                EventAggregator.GetEvent<StopCameraPreviewEvent>().Unsubscribe(StopPreview);
                EventAggregator.GetEvent<ShowCameraPreviewEvent>().Unsubscribe(ShowPreview);
            }
        }

        /// <summary>
        /// Ignored before load. Afterwards it tells the controller whether to show the preview in
        /// the current handle, and it is also called after a handle change.
        /// </summary>
        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsLoaded)
            {
                CameraPreviewController.UpdateCameraPreview(IsVisible, PreviewHWND);
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first keeps the host from being built again if the control is unloaded
            // and loaded anew.
            Loaded -= OnLoaded;

            var parentWindow = this.FindVisualAncestor<Window>();
            // Without an enclosing Window the method stops here, leaving no host, no subscriptions
            // and no closing hook.
            if (parentWindow == null)
                return;

            parentWindow.Closing += (s, o) =>
            {
                Dispose();
            };

            // Layout sizes are doubles, and rounding up keeps the native window at least as large
            // as the control; for example, 320.2 by 240.6 becomes 321 by 241.
            var width = (int) Math.Ceiling(ActualWidth);
            var height = (int) Math.Ceiling(ActualHeight);
            _controlHostObject = new Win32WndHost(width, height);
            _controlHostObject.HostHandleChanged += PreviewHandleChanged;

            Content = _controlHostObject;

            EventAggregator.GetEvent<StopCameraPreviewEvent>().Subscribe(StopPreview);
            EventAggregator.GetEvent<ShowCameraPreviewEvent>().Subscribe(ShowPreview);
        }

        private void StopPreview()
        {
            CameraPreviewController.StopCameraPreview(PreviewHWND);
        }

        private void ShowPreview()
        {
            CameraPreviewController.ShowCameraPreview(PreviewHWND);
        }

        /// <summary>
        /// The new handle is stored before the preview is refreshed, so the refresh and any later
        /// stop or show events all use it.
        /// </summary>
        private void PreviewHandleChanged(object sender, WindowsHandleEventArgs e)
        {
            PreviewHWND = e.Handle;
            OnIsVisibleChanged(null,new DependencyPropertyChangedEventArgs());
        }
    }
}
