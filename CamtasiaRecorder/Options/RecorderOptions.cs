namespace CamtasiaRecorder.Options
{
    /// <summary>
    /// The recorder's user options.
    /// </summary>
    public class RecorderOptions
    {
    }
}
