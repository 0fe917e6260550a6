/*
 * Declares the contract for recorder settings: Load and Save persist them, and the properties hold
 * the post-mask delay, the system audio flag and the device configurations.
 */
namespace CamtasiaRecorder.Config
{
    /// <summary>
    /// Interface structure for recorder user settings
    /// </summary>
    public interface IRecorderConfig
    {
        void Load();
        void Save();


        int DelayMSAfterMask { get; set; }

        bool RecordSystemAudio { get; set; }
        MicrophoneConfig MicrophoneConfig { get; set; } 
        CameraConfig CameraConfig { get; set; }
        ScreenConfig ScreenConfig { get; set; }
    }
}
