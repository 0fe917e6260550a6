/*
 * Gathers files into a workspace folder that is fixed at construction. Each method returns
 * silently when the workspace is blank or the source is missing. Copy and move errors for
 * individual files are printed to the console rather than thrown. Single files land directly in
 * the workspace, while a directory's top-level files go into a subfolder named after the sanitized
 * directory path.
 */
using System;
using System.IO;
using System.Linq;

namespace SupportTool.Collection
{
    class FileCollector
    {
        private readonly string _workspace;

        public FileCollector(string workspace)
        {
            _workspace = workspace;
        }

        public void CopyFileIntoCollection(string filePath)
        {
            if (!File.Exists(filePath) || string.IsNullOrWhiteSpace(_workspace))
            {
                return;
            }

            try
            {
                // Sanitizing first turns the whole path into one name, so C:\logs\a.txt becomes
                // C__logs_a.txt on Windows, which keeps same-named files from different folders
                // apart.
                File.Copy(filePath, Path.Combine(_workspace, Path.GetFileName(SanitizePath(filePath))));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void CopyDirectoryIntoCollectionNoSubdirectories(string dirPath)
        {
            dirPath = Environment.ExpandEnvironmentVariables(dirPath);
            if (!Directory.Exists(dirPath) || string.IsNullOrWhiteSpace(_workspace))
            {
                return;
            }

            var collectedPath = Path.Combine(_workspace, SanitizePath(dirPath));
            // A file already present in the target makes File.Copy throw, so that file is skipped.
            Directory.CreateDirectory(collectedPath);
            foreach (var filePath in Directory.EnumerateFiles(dirPath))
            {
                try
                {
                    File.Copy(filePath, Path.Combine(collectedPath, Path.GetFileName(filePath)));
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        static string SanitizePath(string path)
        {
            // Replaces each character that is invalid in a file name, such as a path separator,
            // with an underscore.
            return Path.GetInvalidFileNameChars().Aggregate(path, (current, c) => current.Replace(c, '_'));
        }

        public void MoveFileIntoCollection(string filePath)
        {
            if (!File.Exists(filePath) || string.IsNullOrWhiteSpace(_workspace))
            {
                return;
            }

            try
            {
                Directory.Move(filePath, Path.Combine(_workspace, Path.GetFileName(filePath)));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void CopyStaticFilesIntoCollection(params string[] filePaths)
        {
            foreach (var filePath in filePaths)
            {
                // Skips null or empty entries and expands environment variables in the others.
                if (!string.IsNullOrEmpty(filePath))
                    CopyFileIntoCollection(Environment.ExpandEnvironmentVariables(filePath));
            }
        }
    }
}
