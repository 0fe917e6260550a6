/*
 * Finds the newest file in the temp folder whose name starts with the given prefix, matched
 * case-insensitively, and returns its full path or an empty string.
 */
using System.IO;
using System.Linq;

namespace SupportTool.Collection
{
    class ProductDiag
    {
        public static string GetLatestPath(string prefix)
        {
            var tempDir = new DirectoryInfo(Path.GetTempPath());
            var matchingFiles = tempDir.EnumerateFiles($"{prefix}*", SearchOption.TopDirectoryOnly);
            if (!matchingFiles.Any())
                return string.Empty;
            var latestFile = tempDir.GetFiles().Where(x => x != null).Where(x => x.Name.StartsWith(prefix, System.StringComparison.OrdinalIgnoreCase)).OrderByDescending(x => x.LastWriteTime).First();
            return latestFile.FullName;
        }
    }
}
