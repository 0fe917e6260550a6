/*
 * Declares recording window control; StartRecordingAsync returns a Task for callers to await.
 */
using System.Threading.Tasks;

namespace CamtasiaRecorder.RecordingUI
{
    public interface IRecordingWindowController
    {
        Task StartRecordingAsync(RecorderWindowViewModel vm);
        void StopRecording();
        void ShowCountDownIfRequired();
    }
}
