namespace CamtasiaRecorder.Config
{
    /// <summary>
    /// Camera settings of the recorder.
    /// </summary>
    public class CameraConfig
    {
        public bool RecordCamera { get; set; }
    }
}
