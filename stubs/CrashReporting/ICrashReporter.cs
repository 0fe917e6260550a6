// Stand-in for the managed crash-reporting SDK that the shared WPF files (014) set up: the reporter's contract.
using System;

namespace CrashReporting
{
    public interface ICrashReporter
    {
        event EventHandler CrashDetected;

        void Initialize();

        void GetCrashFeedback(out bool sendCrash, out string comments, out string name, out string email);
    }
}
