/*
 * Connects the managed crash handler to a native one: Initialize creates it and registers a
 * callback, native code uses that callback to ask for crash feedback, and
 * GetCrashFeedbackFromNative passes that feedback through the GetCrashFeedback event and back;
 * ReleaseHandler frees the native handler.
 */
using CrashReportingInteropDependencies;
using System;
using System.Runtime.InteropServices;
using std;

namespace CrashReportingInterop
{
    public unsafe partial class InteropCrashHandler
    {
        ~InteropCrashHandler()
        {
            Dispose(false);
        }

        public virtual void Initialize(string cachePath, string token)
        {
            _nativeCrashHandler = InteropCrashHandlerGateway.Create();
            // Held in a field because the native side keeps only the function pointer, and that
            // pointer does not keep the delegate alive.
            _getCrashFeedbackHandler = GetCrashFeedbackFromNative;
            // The strings stay pinned only for this block, and a null string yields a null
            // pointer.
            fixed (char* nativeCachePath = cachePath, nativeToken = token)
            {
                InteropCrashHandlerGateway.Initialize(_nativeCrashHandler, nativeCachePath, nativeToken,
                    Marshal.GetFunctionPointerForDelegate(_getCrashFeedbackHandler));
            }
        }

        /// <summary>
        /// Copies each native value into the event args and lets handlers change them, then writes
        /// every value back through the same pointers.
        /// </summary>
        private void GetCrashFeedbackFromNative(bool* sendCrash, NativeString* comments, NativeString* name, NativeString* email)
        {
            var e = new GetCrashFeedbackEventArgs
            {
                SendCrash = *sendCrash,
                Comments = comments->ToString(),
                Name = name->ToString(),
                Email = email->ToString()
            };
            RaiseGetCrashFeedback(this, e);
            *sendCrash = e.SendCrash;
            comments->Assign(e.Comments);
            name->Assign(e.Name);
            email->Assign(e.Email);
        }

        private void ReleaseHandler()
        {
            // The null check makes a second release call do nothing.
            if (_nativeCrashHandler != null)
            {
                InteropCrashHandlerGateway.Release(_nativeCrashHandler);
                _nativeCrashHandler = null;
            }
        }
    }
}
