/*
 * Records, and later clears, the temp folder of a recording for crash recovery.
 */
namespace CamtasiaRecorder.FileManager
{
    public interface ICrashRecoveryState
    {
        void SetRecoveryLocation(string recordingTempFolder);

        void ClearRecoveryLocation();
    }
}
