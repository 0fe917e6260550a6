/*
 * Opens a modal WPF window, shown from a native-callable handler, that takes an image path and is
 * parented to a native main-window handle. The handler is held in a delegate field. Behavior
 * callbacks are set after the base class stores the project manager. They are cleared before the
 * base class drops it, and again on disposal.
 */
using System;
using System.Security;
using EditorMediaLib;
using std;

using WPFTimeline.Dialogs;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace EditorInterop
{
    public partial class InProductADGate : BaseGate
    {
        private unsafe delegate void OpenDialogDelegate(long hMainWnd, basic_string<char, char_traits<char>, allocator<char>>* imagePath);
        /// <summary>
        /// Kept in a field so the delegate lives as long as the gate instead of only for the
        /// duration of a local.
        /// </summary>
        private OpenDialogDelegate _openDialogDelegate;

        public unsafe InProductADGate()
        {
            // If the assignment throws, the flag stays false and the base disposal runs before the
            // exception leaves the constructor.
            bool constructed = false;
            try
            {
                _openDialogDelegate = OpenDialogHandler;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseCallbacks()
        {
            ClearInProductADCallbacks();
        }

        private void FinalizeCallbacks()
        {
            ClearInProductADCallbacks();
        }

        public override unsafe void SetProjectManager(IProjectManager* pProjectManager)
        {
            base.SetProjectManager(pProjectManager);
            // The base class must store the manager before the callbacks are registered.
            SetInProductADBehaviorCallbacks();
        }

        public override void ClearProjectManager()
        {
            // Clearing happens in reverse order, with callbacks removed while the manager is still
            // set.
            ClearInProductADCallbacks();
            base.ClearProjectManager();
        }

        private unsafe void createDelegates()
        {
            _openDialogDelegate = this.OpenDialogHandler;
        }

        private unsafe void OpenDialogHandler(long hMainWnd, basic_string<char, char_traits<char>, allocator<char>>* imagePath)
        {
            // The native string is converted to a managed string before the window is built.
            var whatsNewWindow = new WhatsNewWindow(Module1.ToManagedString(imagePath));
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(whatsNewWindow);
            IntPtr hwndParent = (IntPtr)hMainWnd;
            // Owning the window by the native handle keeps the dialog over the main window, and
            // ShowDialog blocks until it closes.
            windowInteropHelper.Owner = hwndParent;
            whatsNewWindow.ShowDialog();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block makes base disposal run even when clearing the callbacks
                // throws.
                try
                {
                    ClearInProductADCallbacks();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ClearInProductADCallbacks();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
