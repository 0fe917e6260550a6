/*
 * Holds string constants naming recorder settings, grouped into general, microphone, camera and
 * screen entries.
 */
namespace CamtasiaRecorder.FileManager
{
    public static class RecorderRegistryIdentifiers
    {
        public const string REGKEY_CRASH_RECOVERY_LOCATION = "CrashRecoveryLocation";
        public const string REGKEY_RECORD_SYSTEMAUDIO = "RecordSystemAudio";
        public const string REGKEY_DELAYMS_AFTERMASK = "DelayMSAfterMask";

        public const string REGKEY_RECORD_MICROPHONE = "RecordMicrophone";
        public const string REGKEY_SELECTED_MICROPHONE = "SelectedMicrophoneName";

        public const string REGKEY_RECORD_CAMERA = "RecordCamera";
        public const string REGKEY_SELECTED_CAMERA_NAME = "SelectedCameraName";
        /// <summary>
        /// Camera selection has both a name constant and an id constant, so the two are kept as
        /// separate entries.
        /// </summary>
        public const string REGKEY_SELECTED_CAMERA_ID = "SelectedCameraId";

        public const string REGKEY_RECORD_SCREEN = "RecordScreen";
        /// <summary>
        /// The four screen-region names are bare words with no prefix, unlike the other constants.
        /// </summary>
        public const string REGKEY_RECORD_SCREEN_TOP = "Top";
        public const string REGKEY_RECORD_SCREEN_LEFT = "Left";
        public const string REGKEY_RECORD_SCREEN_WIDTH = "Width";
        public const string REGKEY_RECORD_SCREEN_HEIGHT = "Height";
    }
}
