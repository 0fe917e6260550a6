// Stand-in for the managed crash-reporting SDK that the shared WPF files (014) set up: a reporter that hooks
// the app domain's unhandled exceptions, raises CrashDetected, asks for feedback and writes a report file
// under CachedCrashDataFullPath. Its feedback form has no window here: it answers "send" with empty texts.
using System;
using System.Collections.Generic;
using System.IO;

namespace CrashReporting
{
    public class CrashReporterFactory
    {
        public ICrashReporter Create(CrashReporterParameters parameters)
        {
            return new ManagedCrashReporter(parameters);
        }

        private class ManagedCrashReporter : ICrashReporter
        {
            private readonly CrashReporterParameters _parameters;

            public ManagedCrashReporter(CrashReporterParameters parameters)
            {
                _parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
            }

            public event EventHandler CrashDetected;

            public void Initialize()
            {
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            }

            public void GetCrashFeedback(out bool sendCrash, out string comments, out string name, out string email)
            {
                sendCrash = true;
                comments = string.Empty;
                name = string.Empty;
                email = string.Empty;
            }

            private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
            {
                CrashDetected?.Invoke(this, EventArgs.Empty);
                GetCrashFeedback(out var sendCrash, out var comments, out var name, out var email);

                var lines = new List<string> { "Product: " + _parameters.ProductName, "Token: " + _parameters.SubmissionToken };
                foreach (var attribute in _parameters.AdditionalAttributes)
                    lines.Add(attribute.Key + ": " + attribute.Value);
                lines.Add("Send: " + sendCrash);
                lines.Add("Comments: " + comments);
                lines.Add("Name: " + name);
                lines.Add("Email: " + email);
                lines.Add(e.ExceptionObject.ToString());

                Directory.CreateDirectory(_parameters.CachedCrashDataFullPath);
                File.WriteAllLines(Path.Combine(_parameters.CachedCrashDataFullPath, "crash-" + Guid.NewGuid().ToString("N") + ".txt"), lines);
            }
        }
    }
}
