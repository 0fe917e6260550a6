namespace CamtasiaBA.ViewModel
{
    /// <summary>
    /// Explicit zero makes Install the default when no finish state has been assigned.
    /// </summary>
    public enum FinishState
    {
        Install = 0,
        Modify,
        Repair,
        Uninstall,
        Cancel,
    }

    public enum UserDataState
    {
        /// <summary>
        /// Keep is zero, so an unset choice keeps user data rather than deleting it.
        /// </summary>
        Keep = 0,
        Delete,
    }
}
