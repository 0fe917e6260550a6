/*
 * Answers a user can give to a recovery prompt and to a delete confirmation.
 */
namespace CamtasiaRecorder.Dialogs
{
    public enum RecoveryChoice
    {
        Recover,
        Delete,
        Ignore
    }

    public enum DeleteConfirmChoice
    {
        Delete,
        DoNotDelete
    }
}
