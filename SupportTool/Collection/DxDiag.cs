/*
 * Produces a DirectX diagnostic text report in the temp folder once per process: the static
 * constructor deletes any old report and runs dxdiag /t to write a new one, so the first call to
 * GetPath waits until the tool finishes.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace SupportTool.Collection
{
    class DxDiag
    {
        private static readonly string _dxDiagPath;

        static DxDiag()
        {
            _dxDiagPath = Path.Combine(Path.GetTempPath(), "DxDiag.txt");
            if (File.Exists(_dxDiagPath))
            {
                File.Delete(_dxDiagPath);
            }
            CreateDxDiagFile();
        }

        public static string GetPath()
        {
            return _dxDiagPath;
        }

        private static void CreateDxDiagFile()
        {
            var info = new ProcessStartInfo();
            info.FileName = "dxdiag.exe";
            info.Arguments = $"/t \"{_dxDiagPath}\"";
            using (var process = Process.Start(info))
            {
                process?.WaitForExit();
                if (process?.ExitCode != 0)
                {
                    // A nonzero exit aborts type initialization, so callers see a
                    // TypeInitializationException that wraps this.
                    throw new Exception($"DXDIAG failed with exit code {process?.ExitCode}");
                }
            }
        }
    }
}
