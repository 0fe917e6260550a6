using System.Collections.Generic;

namespace Zoom.DataTypes
{
    /// <summary>
    /// The files of one download run, in download order, each with its group and target path.
    /// </summary>
    public class DownloadInformationSet
    {
        public List<(string GroupId, string FileId, string DownloadURL, string FilePath)> Files { get; } = new List<(string, string, string, string)>();
    }
}
