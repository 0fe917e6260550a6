using System.IO;
using System.IO.Compression;

namespace SupportTool.Collection
{
    class Zip
    {
        /// <summary>
        /// Compresses the sourceDirectory into a zip file at the specified location;
        /// If the zip file already exists, it will be overwritten.
        /// </summary>
        public static void CompressDirectory(string sourceDirectory, string zipPath)
        {
            if (!Directory.Exists(sourceDirectory) || string.IsNullOrWhiteSpace(zipPath))
            {
                return;
            }

            // CreateFromDirectory throws if the target exists, so any old zip is removed first.
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }
            // The base folder is left out, so workspace contents sit at the archive root.
            ZipFile.CreateFromDirectory(sourceDirectory, zipPath, CompressionLevel.Fastest, false);
        }
    }
}
