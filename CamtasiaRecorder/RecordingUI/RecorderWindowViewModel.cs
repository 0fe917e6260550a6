namespace CamtasiaRecorder.RecordingUI
{
    /// <summary>
    /// View model of the recorder window.
    /// </summary>
    public class RecorderWindowViewModel
    {
    }
}
