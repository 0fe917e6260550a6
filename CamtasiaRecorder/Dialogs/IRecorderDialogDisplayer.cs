/*
 * Declares the dialogs the recorder shows for plain messages, recovery prompts, confirming
 * deletion after a cancelled save, save-as for recovered files and save errors, returning choice
 * or result values that callers branch on.
 */
using System.Windows;

namespace CamtasiaRecorder.Dialogs
{
    public interface IRecorderDialogDisplayer
    {
        void ShowMessage(string message, MessageBoxImage messageImage);
        RecoveryChoice PromptForRecovery();
        RecoveryChoice PromptAfterRecoveryFailed();
        DeleteConfirmChoice ConfirmDeleteAfterSaveIsCancelled();
        SaveAsResult ShowRecoveredFileSaveAsDialog();
        void ShowRecoveredFileSaveError(string sourceFile, string destFile, string exceptionMessage);
        void ShowRecordingFileSaveError(string exceptionMessage);
    }
}
