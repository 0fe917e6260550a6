namespace CamtasiaRecorder.Config
{
    /// <summary>
    /// Microphone settings of the recorder.
    /// </summary>
    public class MicrophoneConfig
    {
        public bool RecordMicrophone { get; set; }
    }
}
