/*
 * Error codes for the webcam layer, numbered in declaration order from wseNone = 0 up to
 * wseWebcamSDKError = 11.
 */
namespace CamtasiaRecorder.ErrorHandler
{
    public enum WebcamSDKErrorCode
    {
        wseNone,
        wseCreateGroupFailed,
        wseAddVideoSamplerFailed,
        wseAddAudioSamplerFailed,
        wseStartGroupFailed,
        wseStopGroupFalied,
        wsePauseGroupFailed,
        wseResumeGroupFailed,
        wseDestroyGroupFailed,
        wseDeviceNotAvailable,
        wseDeviceRemoved,
        wseWebcamSDKError
    }
}
