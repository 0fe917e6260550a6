namespace CamtasiaBA.ViewModel
{
    /// <summary>
    /// Handle files-in-use messages returned during a session.
    /// </summary>
    public enum FilesInUseOption
    {
        /// <summary>
        /// AutoClose is pinned to zero so it is the default value of an unset field of this type.
        /// </summary>
        AutoClose = 0,
        Ignore,
    }
}
