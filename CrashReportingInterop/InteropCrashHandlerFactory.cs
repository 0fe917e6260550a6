/*
 * Builds a fresh InteropCrashHandler on each Create call, behind the factory interface.
 */
using CrashReportingInteropDependencies;

namespace CrashReportingInterop
{
    public class InteropCrashHandlerFactory : IInteropCrashHandlerFactory
    {
        public IInteropCrashHandler Create()
        {
            return new InteropCrashHandler();
        }
    }
}
