using System;

namespace CrashReportingInteropDependencies
{
    /// <summary>
    /// Extends IDisposable, so whoever holds a handler must dispose it.
    /// </summary>
    public interface IInteropCrashHandler : IDisposable
    {
        event EventHandler<GetCrashFeedbackEventArgs> GetCrashFeedback;

        void Initialize(string cachePath, string token);

        void PreventNextDump();
    }
}
