/*
 * The three states of a recording, with Stopped as the default value 0.
 */
namespace CamtasiaRecorder
{
    public enum RecordingState
    {
        Stopped,
        Paused,
        Recording
    }
}
