namespace CamtasiaRecorder.Config
{
    /// <summary>
    /// Screen settings of the recorder.
    /// </summary>
    public class ScreenConfig
    {
        public bool RecordScreen { get; set; }
    }
}
