/*
 * Runs one full Manager cycle against the upload receiver shared through ReceiverFixture. The
 * settings name two crash dump folders (one of them missing), a diagnostic prefix for files in the
 * temp folder, and one static file. The calls must run in order: create workspace, collect, zip,
 * send, clean up. The test then checks the uploaded zip's entries and that the local zip and
 * workspace are gone.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SupportTool.Main;
using Xunit;

namespace SupportTool.Tests
{
    public class ManagerTests : IClassFixture<ReceiverFixture>, IDisposable
    {
        private readonly ReceiverFixture _receiver;
        private readonly string _root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The GUID keeps these temp files apart from all others, so Dispose deletes exactly them.
        /// </summary>
        private readonly string _prefix = "SupportToolTest" + Guid.NewGuid().ToString("N");

        public ManagerTests(ReceiverFixture receiver)
        {
            _receiver = receiver;
            Directory.CreateDirectory(Path.Combine(_root, "dumps"));
            // Puts the stubs/dxdiag folder, five levels above the test output folder, at the front
            // of PATH so a dxdiag program is found there first. PATH stays changed for the rest of
            // the process.
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/dxdiag"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
            foreach (var file in Directory.GetFiles(Path.GetTempPath(), _prefix + "*"))
            {
                File.Delete(file);
            }
        }

        private static void Write(string path, int daysOld)
        {
            File.WriteAllText(path, path);
            // Backdating gives each kind an older file two days old and a newer one dated now.
            // Only the newer one is expected in the zip.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysOld));
        }

        [Fact]
        public void Cycle_SendsZipOfNewestFilesAndStaticFiles_ThenCleansUp()
        {
            Write(Path.Combine(_root, "dumps", "old.dmp"), 2);
            Write(Path.Combine(_root, "dumps", "new.dmp"), 0);
            Write(Path.Combine(Path.GetTempPath(), _prefix + "-old.txt"), 2);
            Write(Path.Combine(Path.GetTempPath(), _prefix + "-new.txt"), 0);
            Write(Path.Combine(_root, "settings.xml"), 0);
            var manager = new Manager(new NameValueCollection
            {
                { "CrashDumpFolders", Path.Combine(_root, "dumps") + ";" + Path.Combine(_root, "missing") },
                { "ProductDiagPrefix", _prefix },
                { "StaticFiles", Path.Combine(_root, "settings.xml") }
            });

            manager.CreateTempWorkspace();
            manager.CollectFiles();
            manager.ZipWorkspace();
            var result = manager.SendFiles(new Sender(_receiver.Url));
            manager.CleanUp();

            Assert.Equal(SendResult.Success, result);
            var uploaded = Directory.GetFiles(_receiver.Folder).Single();
            using (var zip = ZipFile.OpenRead(uploaded))
            {
                var names = zip.Entries.Select(e => e.FullName).ToList();
                // The four entries are the newest dump, the newest diagnostic file, the static
                // file and DxDiag.txt. The missing dump folder adds nothing.
                Assert.Equal(4, names.Count);
                Assert.Contains(names, n => n.EndsWith("dumps_new.dmp"));
                Assert.Contains(names, n => n.EndsWith(_prefix + "-new.txt"));
                Assert.Contains(names, n => n.EndsWith("_settings.xml"));
                Assert.Contains("DxDiag.txt", names);
            }
            // The local zip is expected in the temp folder under the uploaded name, and the
            // workspace is expected as a folder with the same name minus the extension. Cleanup
            // must have removed both.
            var zipPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(uploaded));
            Assert.False(File.Exists(zipPath));
            Assert.False(Directory.Exists(Path.ChangeExtension(zipPath, null)));
        }
    }
}
