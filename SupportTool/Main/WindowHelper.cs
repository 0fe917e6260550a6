/*
 * Keeps one copy of the tool running. When another process shares the entry executable's name, it
 * restores that process's main window if it is minimized and brings it to the front. The current
 * process then kills itself.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using ObsaDex.Win32;

namespace SupportTool.Main
{
    public static class WindowHelper
    {
        public static void RestrictToSingleInstance()
        {
            string processName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly()?.Location);
            var runningProcesses = Process.GetProcessesByName(processName);
            if (runningProcesses.Length > 1)
            {
                Process currentProcess = Process.GetCurrentProcess();
                // Picks the first process whose Id differs from this one; if there is none, the
                // result is null and BringProcessToFront ignores it.
                BringProcessToFront(runningProcesses.FirstOrDefault(process => process?.Id != currentProcess.Id));
                currentProcess.Kill();
            }
        }

        private static void BringProcessToFront(Process process)
        {
            if (process == null)
                return;
            var handle = process.MainWindowHandle;
            if (User32.IsIconic(handle))
            {
                User32.ShowWindow(handle, ShowWindowCmd.SW_RESTORE);
            }
            User32.SetForegroundWindow(handle);
        }
    }
}
