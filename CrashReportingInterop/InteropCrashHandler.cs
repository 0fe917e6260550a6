/*
 * Wraps a native crash-handler pointer for managed callers. It forwards PreventNextDump to a
 * gateway, raises the GetCrashFeedback event through a virtual method, and frees the native side
 * through ReleaseHandler whenever Dispose runs.
 */
using CrashReportingInteropDependencies;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;

namespace CrashReportingInterop
{
    public unsafe partial class InteropCrashHandler : IInteropCrashHandler
    {
        /// <summary>
        /// The pointer parameters let a callback write its results in place.
        /// </summary>
        unsafe delegate void GetCrashFeedbackHandler(bool* sendCrash, NativeString* comments, NativeString* name, NativeString* email);
        public virtual event EventHandler<GetCrashFeedbackEventArgs> GetCrashFeedback;
        private NativeCrashHandler* _nativeCrashHandler;
        private GetCrashFeedbackHandler _getCrashFeedbackHandler;

        public InteropCrashHandler()
        {
            
        }

        private void Release()
        {
            ReleaseHandler();
        }


        public virtual void PreventNextDump()
        {
            InteropCrashHandlerGateway.PreventNextDump(_nativeCrashHandler);
            // Keeps this instance reachable until the native call returns, so it cannot be
            // collected while its pointer is still in use.
            GC.KeepAlive(this);
        }

        protected virtual void RaiseGetCrashFeedback(object sender, GetCrashFeedbackEventArgs e)
        {
            // Copying to a local means a subscriber removed after the null check cannot cause a
            // null invocation.
            EventHandler<GetCrashFeedbackEventArgs> handler = GetCrashFeedback;
            if (handler != null)
            {
                handler.Invoke(sender, e);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call ReleaseHandler, so the flag does not change what gets released.
            if (disposing)
            {
                ReleaseHandler();
            }
            else
            {
                ReleaseHandler();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is skipped because cleanup has already run.
            GC.SuppressFinalize(this);
        }
    }
}
