using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zoom.DataTypes
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RecordingType
    {
        [EnumMember(Value = "shared_screen_with_speaker_view(CC)")] SharedScreenWithSpeakerViewCC,
        [EnumMember(Value = "shared_screen_with_speaker_view")] SharedScreenWithSpeakerView,
        [EnumMember(Value = "shared_screen_with_gallery_view")] SharedScreenWithGalleryView,
        [EnumMember(Value = "active_speaker")] ActiveSpeaker,
        [EnumMember(Value = "gallery_view")] GalleryView,
        [EnumMember(Value = "shared_screen")] SharedScreen,
        [EnumMember(Value = "audio_only")] AudioOnly,
        [EnumMember(Value = "audio_transcript")] AudioTranscript,
        [EnumMember(Value = "chat_file")] ChatFile,
        [EnumMember(Value = "poll")] Poll,
        [EnumMember(Value = "host_video")] HostVideo,
        [EnumMember(Value = "closed_caption")] ClosedCaption,
        [EnumMember(Value = "timeline")] Timeline,
        [EnumMember(Value = "thumbnail")] Thumbnail,
        [EnumMember(Value = "audio_interpretation")] AudioInterpretation,
        [EnumMember(Value = "summary")] Summary,
        [EnumMember(Value = "summary_next_steps")] SummaryNextSteps,
        [EnumMember(Value = "summary_smart_chapters")] SummarySmartChapters,
        [EnumMember(Value = "sign_interpretation")] SignInterpretation,
        [EnumMember(Value = "production_studio")] ProductionStudio
    }
}
