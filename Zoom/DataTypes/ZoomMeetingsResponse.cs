using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zoom.DataTypes
{
    public class ZoomMeetingsResponse
    {
        [JsonProperty("next_page_token")]
        public string NextPageToken { get; set; }

        [JsonProperty("meetings")]
        public List<Meeting> Meetings { get; set; }
    }
}
