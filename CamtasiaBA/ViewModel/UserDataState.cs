/*
 * Two-value choice about user data, with Keep as the zero default.
 */
namespace CamtasiaBA.ViewModel
{
    public enum UserDataState
    {
        Keep = 0,
        Delete,
    }
}
