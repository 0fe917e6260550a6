using Newtonsoft.Json;

namespace Zoom.DataTypes
{
    public class SummaryResponse
    {
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("pic_url")]
        public string ProfilePicURL { get; set; }
    }
}
