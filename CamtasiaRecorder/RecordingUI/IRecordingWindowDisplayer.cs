/*
 * Declares how the recording window, region indicator, countdown and webcam preview are created,
 * shown and closed, plus prompts that return the user's choice.
 */
using CamtasiaRecorder.Dialogs;
using System.Drawing;
using System.Windows;

namespace CamtasiaRecorder.RecordingUI
{
    public interface IRecordingWindowDisplayer
    {
        /// <summary>
        /// The recording window is created from a view model first, then shown separately in a
        /// given WPF WindowState.
        /// </summary>
        void CreateRecordingWindow(RecorderWindowViewModel vm);
        void ShowRecordingWindow(WindowState state);
        void CreateAndShowRecordingRegionIndicator(Rectangle recordingRectangle);

        void CloseRecordingWindow();
        void CloseRecordingRegionIndicator();
        void CreateAndShowCountDown();
        void CloseCountDownWindow();

        DeleteConfirmChoice ConfirmDeleteOnRestartRecording();


        void ShowWebcamPreviewWindow(RecorderWindowViewModel recorderWindowViewModel);

        void CloseWebcamPreviewWindow();
        bool ShowMessageWithChoice(string message, string primaryButtonText, string secondaryButtonText);
    }
}
