/*
 * Error codes for trec file writing, numbered 0 through 6 starting from tseNone.
 */
namespace CamtasiaRecorder.ErrorHandler
{
    public enum TrecSDKErrorCode
    {
        tseNone,
        tseCreateTRECWriterFailed,
        tseCreateTSC2TrackFailed,
        tseCreateH264TrackFailed,
        tseCreateAACTrackFailed,
        tseDiskSpaceLow,
        tseZeroDurationFrames
    }
}
