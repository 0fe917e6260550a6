using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zoom.DataTypes
{
    public class Meeting
    {
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("topic")]
        public string Topic { get; set; }

        [JsonProperty("start_time")]
        public DateTime StartTime { get; set; }

        [JsonProperty("recording_files")]
        public List<RecordingFile> RecordingFiles { get; set; }
    }
}
