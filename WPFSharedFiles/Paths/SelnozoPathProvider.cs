using System;
using System.IO;
using EditionConstantsCS;

namespace WPFSharedFiles.Paths
{
    public static class SelnozoPathProvider
    {
        public static string LocalAppData { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Products.ObsaDex, ProductVersion.ProductName);
    }
}
