/*
 * Sets whether a recording gets an automatic file name or prompts the user for one.
 */
namespace CamtasiaRecorder.Models
{
    public enum RecordingSavePreference
    {
        AutoGenerateFileName,
        PromptForSaving
    }
}
