/*
 * Error codes for the recorder layer, numbered in declaration order from cerrNone = 0, so
 * cerrMFAudioWriteFailed is 33. Inserting or reordering members shifts every value after the
 * change.
 */
namespace CamtasiaRecorder.ErrorHandler
{
    public enum RecorderSDKErrorCode
    {
        cerrNone,
        cerrInvalidState,
        cerrInvalidParam,
        cerrInvalidTempFolder,
        cerrInvalidOutputFile,
        cerrInvalidInput,
        cerrNoVideoCallback,
        cerrNoWaveInDevice,
        cerrResourceAllocationFailed,
        cerrRenderingFailed,
        cerrVideoFileOpenFailed,
        cerrVideoWriteFailed,
        cerrAudioConversionFailed,
        cerrAudioFormatInvalid,
        cerrAudioFormatUnavailable,
        cerrAudioDeviceOpenFailed,
        cerrAudioDeviceStartFailed,
        cerrAudioFileOpenFailed,
        cerrAudioWriteFailed,
        cerrAviUnsupported,
        cerrVideoCodecOpenFailed,
        cerrVideoCodecGetFormatFailed,
        cerrVideoCodecGetInfoFailed,
        cerrVideoCompressionFailed,
        cerrDiskSpaceLow,
        cerrSysAudioSetupFailed,
        cerrSysAudioDestFileOpenFailed,
        cerrSysAudioHeaderWriteFailed,
        cerrSysAudioFileTruncated,
        cerrVideoStreamSetupFailed,
        cerrAudioStreamSetupFailed,
        cerrAudioDeviceRemoved,
        cerrAudioDeviceAccessDenied,
        cerrMFAudioWriteFailed,

        /// <summary>
        /// This block jumps to 0x102 (258) and then climbs by one, so cerrFailedToStartRecording is
        /// 259 and cerrFailedToSetTemporaryFolder is 268. No member has a value from 34 through
        /// 257.
        /// </summary>
        cerrFailedToInitRecording = 0x102,
        cerrFailedToStartRecording,
        cerrFailedToStopRecording,
        cerrRenderingStepCanceledByUser,
        cerrFailedToPauseRecording,
        cerrFailedToResumeRecording,
        cerrFailedToAbortRecording,
        cerrFailedToSetCallbackModeOutput,
        cerrFailedToSetType2AVIOutput,
        cerrFailedToSetRecordingRegion,
        cerrFailedToSetTemporaryFolder
    }
}
