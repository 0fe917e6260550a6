using System;

namespace CrashReportingInteropDependencies
{
    /// <summary>
    /// Every property is settable, so handlers of GetCrashFeedback can write their answers back
    /// into the args.
    /// </summary>
    public class GetCrashFeedbackEventArgs : EventArgs
    {
        public bool SendCrash { get; set; }
        public string Comments { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
