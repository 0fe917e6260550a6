/*
 * Tests the support tool's file collection helpers on real files in a random folder under the temp
 * path, deleted with all its contents after each test. Write creates a file and its folders and
 * fills it with its own path, so each file is non-empty. The tests cover moving and copying into a
 * workspace, variable expansion, zip output, and the empty-string result when no latest file is
 * found.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SupportTool.Collection;
using Xunit;

namespace SupportTool.Tests
{
    public class CollectionTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _workspace;

        public CollectionTests()
        {
            _workspace = Directory.CreateDirectory(Path.Combine(_root, "workspace")).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        private string Write(params string[] parts)
        {
            var path = Path.Combine(_root, Path.Combine(parts));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, path);
            return path;
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void MoveFileIntoCollection_MissingFileOrNoWorkspace_DoesNothing(bool fileExists, bool hasWorkspace)
        {
            // The two rows cover both early exits: a real file with an empty workspace path, and a
            // missing file with a real workspace. In both cases the workspace stays empty and a
            // real file stays where it was.
            var file = fileExists ? Write("report.txt") : Path.Combine(_root, "missing.txt");

            new FileCollector(hasWorkspace ? _workspace : "").MoveFileIntoCollection(file);

            Assert.Empty(Directory.EnumerateFileSystemEntries(_workspace));
            Assert.Equal(fileExists, File.Exists(file));
        }

        [Fact]
        public void CopyFileIntoCollection_NamesCopyAfterWholeSourcePath()
        {
            var file = Write("logs", "a.txt");

            new FileCollector(_workspace).CopyFileIntoCollection(file);

            // The copy is named after the whole source path with each directory separator turned
            // into '_'. For example, /tmp/x/logs/a.txt becomes _tmp_x_logs_a.txt.
            Assert.Equal(file.Replace(Path.DirectorySeparatorChar, '_'), Path.GetFileName(Directory.GetFiles(_workspace).Single()));
        }

        [Fact]
        public void CopyDirectoryIntoCollectionNoSubdirectories_ExpandsVariablesAndSkipsSubfolders()
        {
            Write("logs", "a.txt");
            Write("logs", "sub", "b.txt");
            Environment.SetEnvironmentVariable("SUPPORTTOOL_TEST_ROOT", _root);

            // The %SUPPORTTOOL_TEST_ROOT% token must expand to the root folder. The collected
            // folder is named after the expanded path and holds only a.txt, not sub/b.txt.
            new FileCollector(_workspace).CopyDirectoryIntoCollectionNoSubdirectories(Path.Combine("%SUPPORTTOOL_TEST_ROOT%", "logs"));

            var collected = Directory.GetDirectories(_workspace).Single();
            Assert.Equal(Path.Combine(_root, "logs").Replace(Path.DirectorySeparatorChar, '_'), Path.GetFileName(collected));
            Assert.Equal(new[] { "a.txt" }, Directory.GetFileSystemEntries(collected).Select(Path.GetFileName));
        }

        [Fact]
        public void CompressDirectory_OverwritesExistingZip()
        {
            Write("source", "a.txt");
            // out.zip already exists as a text file, so it opens as a zip only if
            // CompressDirectory replaced it. Entry names are relative to the source folder.
            var zipPath = Write("out.zip");

            Zip.CompressDirectory(Path.Combine(_root, "source"), zipPath);

            using (var zip = ZipFile.OpenRead(zipPath))
            {
                Assert.Equal(new[] { "a.txt" }, zip.Entries.Select(e => e.FullName));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CrashDumpGetLatestPath_EmptyOrMissingFolder_ReturnsEmpty(bool folderExists)
        {
            var folder = Path.Combine(_root, "dumps");
            if (folderExists)
            {
                Directory.CreateDirectory(folder);
            }

            Assert.Equal(string.Empty, CrashDump.GetLatestPath(folder));
        }

        [Fact]
        public void ProductDiagGetLatestPath_NoFileWithPrefix_ReturnsEmpty()
        {
            // The GUID makes a prefix that no existing file carries.
            Assert.Equal(string.Empty, ProductDiag.GetLatestPath("SupportToolTest" + Guid.NewGuid().ToString("N")));
        }
    }
}
