/*
 * Gathers diagnostic files into a temporary folder and uploads them as a zip. Calls must follow
 * the order CreateTempWorkspace, CollectFiles, ZipWorkspace, SendFiles, CleanUp, because each step
 * uses the paths that CreateTempWorkspace sets. CollectFiles takes the latest crash dump from each
 * configured folder, the latest product diagnostic file, listed static files, the top level of
 * listed folders, and a DxDiag report. List settings are semicolon-separated.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using SupportTool.Collection;

namespace SupportTool.Main
{
    /// <summary>
    /// Collects what the settings name into a temp workspace and sends it zipped beside the workspace.
    /// </summary>
    class Manager : IManager
    {
        private readonly NameValueCollection _settings;
        private string _workspace;
        private string _zipPath;

        public Manager(NameValueCollection settings)
        {
            _settings = settings;
        }

        public void CreateTempWorkspace()
        {
            // A random name under the temp folder keeps concurrent or earlier runs from colliding.
            _workspace = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The zip is placed beside the workspace, not inside it, so compressing the folder
            // does not include the zip.
            _zipPath = _workspace + ".zip";
            Directory.CreateDirectory(_workspace);
        }

        public void CollectFiles()
        {
            var collector = new FileCollector(_workspace);
            foreach (var folder in GetList("CrashDumpFolders"))
            {
                // One file per folder: only the latest crash dump is collected.
                collector.CopyFileIntoCollection(CrashDump.GetLatestPath(folder));
            }
            collector.CopyFileIntoCollection(ProductDiag.GetLatestPath(_settings["ProductDiagPrefix"]));
            collector.CopyStaticFilesIntoCollection(GetList("StaticFiles"));
            foreach (var folder in GetList("Folders"))
            {
                collector.CopyDirectoryIntoCollectionNoSubdirectories(folder);
            }
            // The DxDiag file is moved rather than copied, so it leaves its original location.
            collector.MoveFileIntoCollection(DxDiag.GetPath());
        }

        public void ZipWorkspace()
        {
            Zip.CompressDirectory(_workspace, _zipPath);
        }

        public SendResult SendFiles(ISender sender)
        {
            return sender.SendFiles(_zipPath);
        }

        public void CleanUp()
        {
            // The deletion is recursive, because the workspace holds collected files and copied
            // folders.
            Directory.Delete(_workspace, true);
            File.Delete(_zipPath);
        }

        private string[] GetList(string key)
        {
            // A missing key gives an empty list. Empty entries are dropped, so "a;;b;" yields
            // ["a", "b"].
            return (_settings[key] ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
