/*
 * Recolors a chosen shape whenever the attached window gains or loses activation, so the shape
 * shows the window's focus state. Attaching subscribes to SourceInitialized, because only then
 * does the window have a Win32 handle. The handler then adds a message hook to that handle's
 * HwndSource. The hook watches WM_NCACTIVATE and fills FlashShape with ActiveBrush or
 * InactiveBrush according to the message's active flag, so FlashShape needs to be assigned by the
 * time the window first activates.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Xaml.Behaviors;

namespace WPFSharedFiles.AttachedBehaviors
{
    public class FlashOnClickOffWindowBehavior : Behavior<Window>
    {
        /// <summary>
        /// Win32 message sent when a window's title bar and frame must be drawn as active or
        /// inactive; its wParam is nonzero for active.
        /// </summary>
        private const int WM_NCACTIVATE = 0x0086;

        public static readonly DependencyProperty FlashShapeProperty = DependencyProperty.Register(
            nameof(FlashShape), typeof(Shape), typeof(FlashOnClickOffWindowBehavior), new PropertyMetadata(null));

        /// <summary>
        /// Both brushes default to black, so the shape shows no visible change until at least one
        /// of them is set.
        /// </summary>
        public static readonly DependencyProperty ActiveBrushProperty = DependencyProperty.Register(
            nameof(ActiveBrush), typeof(SolidColorBrush), typeof(FlashOnClickOffWindowBehavior),
            new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        public static readonly DependencyProperty InactiveBrushProperty = DependencyProperty.Register(
            nameof(InactiveBrush), typeof(SolidColorBrush), typeof(FlashOnClickOffWindowBehavior),
            new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        protected override void OnAttached()
        {
            AssociatedObject.SourceInitialized += OnSourceInitialized;
        }

        /// <summary>
        /// Only the SourceInitialized subscription is removed here.
        /// </summary>
        protected override void OnDetaching()
        {
            AssociatedObject.SourceInitialized -= OnSourceInitialized;
        }

        public Shape FlashShape
        {
            get => (Shape)GetValue(FlashShapeProperty);

            set => SetValue(FlashShapeProperty, value);
        }

        public SolidColorBrush ActiveBrush
        {
            get => (SolidColorBrush)GetValue(ActiveBrushProperty);

            set => SetValue(ActiveBrushProperty, value);
        }

        public SolidColorBrush InactiveBrush
        {
            get => (SolidColorBrush)GetValue(InactiveBrushProperty);

            set => SetValue(InactiveBrushProperty, value);
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // The handle is IntPtr.Zero if no Win32 window exists yet; the check guards the
            // FromHwnd call.
            IntPtr windowHandle = new WindowInteropHelper(AssociatedObject).Handle;
            if (windowHandle != IntPtr.Zero)
                HwndSource.FromHwnd(windowHandle)?.AddHook(WndProc);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case WM_NCACTIVATE:

                    // A nonzero wParam means the window is becoming active. For example, clicking
                    // into another application sends wParam 0, so the shape gets InactiveBrush.
                    bool isActive = wParam != IntPtr.Zero;
                    FlashShape.Fill = isActive ? ActiveBrush : InactiveBrush;
                    break;
            }

            // handled stays false and zero is returned, so WPF and the default window procedure
            // still process the message and the frame repaints as usual.
            return IntPtr.Zero;
        }
    }
}
