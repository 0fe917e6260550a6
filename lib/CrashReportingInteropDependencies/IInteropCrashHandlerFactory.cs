namespace CrashReportingInteropDependencies
{
    public interface IInteropCrashHandlerFactory
    {
        /// <summary>
        /// The caller owns the returned handler and has to dispose it.
        /// </summary>
        IInteropCrashHandler Create();
    }
}
