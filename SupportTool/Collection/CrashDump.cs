/*
 * Returns the full path of the newest file, by last write time, in a crash dump folder after
 * expanding environment variables, or an empty string when the folder is missing, empty or
 * unreadable.
 */
using System;
using System.IO;
using System.Linq;

namespace SupportTool.Collection
{
    class CrashDump
    {
        public static string GetLatestPath(string crashDumpPath)
        {
            var expanded = Environment.ExpandEnvironmentVariables(crashDumpPath);
            if (!Directory.Exists(expanded)) return string.Empty;
            try
            {
                var dirInfo = new DirectoryInfo(expanded);
                if (dirInfo.EnumerateFiles().Any())
                {
                    var latest = dirInfo.GetFiles().Where(x => x != null).OrderByDescending(x => x.LastWriteTime).First();
                    return latest.FullName;
                }
            }
            catch (Exception e)
            {
                // Errors are only printed, and the caller gets the empty string below.
                Console.WriteLine(e);
            }
            return string.Empty;
        }
    }
}
