namespace CamtasiaRecorder.ViewModels
{
    /// <summary>
    /// One tab of the options dialog.
    /// </summary>
    public class OptionsDialogTabViewModel
    {
    }
}
