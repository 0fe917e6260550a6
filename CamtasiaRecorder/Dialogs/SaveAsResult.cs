namespace CamtasiaRecorder.Dialogs
{
    /// <summary>
    /// Outcome of the save-as dialog for a recovered recording.
    /// </summary>
    public class SaveAsResult
    {
    }
}
