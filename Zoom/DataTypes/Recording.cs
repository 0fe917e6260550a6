using System;

namespace Zoom.DataTypes
{
    public class Recording
    {
        public string FileId { get; set; }

        public long FileSize { get; set; }

        public DateTime RecordingStart { get; set; }

        public DateTime RecordingEnd { get; set; }

        public RecordingType RecordingType { get; set; }

        public string FileExtension { get; set; }

        public FileType FileType { get; set; }

        public string DownloadURL { get; set; }
    }
}
