namespace CamtasiaRecorder.FileManager
{
    /// <summary>
    /// Given the current recording state,
    /// provides an <see cref="IRecordingFileNameRule"/>.
    /// </summary>
    public interface IRecorderFileNameRulePicker
    {
        /// <summary>
        /// Provides an <see cref="IRecordingFileNameRule"/>
        /// based on the active recording type.
        /// </summary>
        IRecordingFileNameRule GetPicker();
        
        /// <summary>
        /// Returns the user's preferred naming scheme,
        /// or a default one if they haven't configured it.
        /// </summary>
        IRecordingFileNameRule GetUserChosenFileNameRule();
    }
}
