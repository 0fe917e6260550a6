using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zoom.DataTypes
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FileType
    {
        [EnumMember(Value = "MP4")] MP4,
        [EnumMember(Value = "M4A")] M4A,
        [EnumMember(Value = "CHAT")] Chat,
        [EnumMember(Value = "TRANSCRIPT")] Transcript,
        [EnumMember(Value = "CSV")] CSV,
        [EnumMember(Value = "TB")] TB,
        [EnumMember(Value = "CC")] CC,
        [EnumMember(Value = "CHAT_MESSAGE")] ChatMessage,
        [EnumMember(Value = "SUMMARY")] Summary,
        [EnumMember(Value = "TIMELINE")] Timeline
    }
}
