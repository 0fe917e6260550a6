/*
 * Declares a single notification that a recording has begun, for analytics.
 */
namespace CamtasiaRecorder.Analytics
{
    public interface IRecorderAnalyticsEventTracker
    {
        void RecordingStarted();
    }
}
