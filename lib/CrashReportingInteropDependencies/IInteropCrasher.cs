namespace CrashReportingInteropDependencies
{
    /// <summary>
    /// Four separate crash entry points; none takes input or returns a value.
    /// </summary>
    public interface IInteropCrasher
    {
        void NativeCrash();
        void NativeSTLThreadCrash();
        void NativeWin32ThreadCrash();
        void InteropCrash();
    }
}
