/*
 * The outcome reported by AudioSyncFinished: success, failure or cancellation.
 */
namespace InteropDependencies.AudioSynchronizer
{
    public enum AudioSyncFinishedStatus
    {
        Succeeded,
        Failed,
        Cancelled
    }
}
