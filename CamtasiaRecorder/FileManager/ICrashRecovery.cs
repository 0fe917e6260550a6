namespace CamtasiaRecorder.FileManager
{
    /// <summary>
    /// Finds, recovers or removes temp recording files left behind when a recording ends
    /// unexpectedly.
    /// </summary>
    public interface ICrashRecovery
    {
        /// <summary>
        /// Tells whether a leftover recording needs the user's attention.
        /// </summary>
        bool IsRecoveryNeeded();

        /// <summary>
        /// Deletes the most recent set of
        /// temp files, ignoring all others.
        /// </summary>
        void DeleteTempRecordingDirectory();

        /// <summary>
        /// Recovers the temp trec file and
        /// returns the path to it. If the call fails,
        /// string.Empty will be returned.
        /// </summary>
        string Recover();
    }
}
