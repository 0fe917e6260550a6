namespace CamtasiaRecorder.FileManager
{
    /// <summary>
    /// Builds names for new recording files.
    /// </summary>
    public interface IRecordingFileNameRule
    {
        /// <summary>
        /// Creates a unique file name in the form:
        /// <para>
        /// &lt;namingScheme&gt; + _## + ext
        /// </para>
        /// </summary>
        string CreateFileName();
    }
}
