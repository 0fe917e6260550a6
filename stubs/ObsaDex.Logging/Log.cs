// Stand-in for the maker's logging library (ObsaDex.Logging): writes each entry to the trace listeners.
using System;
using System.Diagnostics;

namespace ObsaDex.Logging
{
    public static class Log
    {
        public static void Verbose(string message) => Write("Verbose", message);
        public static void Info(string message) => Write("Info", message);
        public static void Warning(string message) => Write("Warning", message);
        public static void Error(string message) => Write("Error", message);
        public static void Exception(Exception e) => Write("Exception", e?.ToString());

        private static void Write(string level, string message)
        {
            Trace.WriteLine($"{DateTime.Now:O} [{level}] {message}");
        }
    }
}
