using CommonManagedRes;
using Zoom.DataTypes;

namespace Zoom.Helpers
{
    public static class RecordingFileNameHelper
    {
        public static string GetRecordingFileName(RecordingType recordingType, FileType fileType)
        {
            string recordingTypeName = PluginResources.ResourceManager.GetString("Zoom_IDS_RecordingType_" + recordingType, PluginResources.Culture);
            return string.Format(PluginResources.Zoom_IDS_RecordingFileName, recordingTypeName, fileType);
        }
    }
}
