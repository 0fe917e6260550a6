/*
 * Triggers crashes on request: three calls go to native crash routines, and InteropCrash faults
 * directly in managed code.
 */
using CrashReportingInteropDependencies;

namespace CrashReportingInterop
{
    public unsafe class InteropCrasher : IInteropCrasher
    {
        public void NativeCrash()
        {
            NativeCrasher.NativeCrash();
        }

        public void NativeSTLThreadCrash()
        {
            NativeCrasher.NativeSTLThreadCrash();
        }

        public void NativeWin32ThreadCrash()
        {
            NativeCrasher.NativeWin32ThreadCrash();
        }

        public void InteropCrash()
        {
            // Writing through a null pointer raises an access violation on the calling thread.
            int* address = null;
            *address = 0;
        }
    }
}
