using System;
using Newtonsoft.Json;

namespace Zoom.DataTypes
{
    public class RecordingFile
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("recording_start")]
        public DateTime RecordingStart { get; set; }

        [JsonProperty("recording_end")]
        public DateTime? RecordingEnd { get; set; }

        [JsonProperty("file_type")]
        public FileType FileType { get; set; }

        [JsonProperty("file_extension")]
        public string FileExtension { get; set; }

        [JsonProperty("file_size")]
        public long? FileSize { get; set; }

        [JsonProperty("download_url")]
        public string DownloadUrl { get; set; }

        [JsonProperty("recording_type")]
        public RecordingType RecordingType { get; set; }
    }
}
