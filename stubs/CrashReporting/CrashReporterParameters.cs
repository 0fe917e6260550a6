// Stand-in for the managed crash-reporting SDK that the shared WPF files (014) set up: the reporter's settings.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CrashReporting
{
    public class CrashReporterParameters
    {
        public Bitmap ProductBitmap { get; set; }
        public string CachedCrashDataFullPath { get; set; }
        public string SubmissionToken { get; set; }
        public bool SendCrashLater { get; set; }
        public string ProductName { get; set; }
        public string PrivacyPolicyUrl { get; set; }
        public string SupportPageUrl { get; set; }
        public string ContactPageUrl { get; set; }
        public Func<IntPtr> RetrieveOwnerWindow { get; set; }
        public IDictionary<string, string> AdditionalAttributes { get; } = new Dictionary<string, string>();
    }
}
