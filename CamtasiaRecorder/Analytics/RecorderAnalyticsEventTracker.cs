/*
 * Turns the start of a recording into analytics events. RecordingStarted checks which of four
 * sources the recorder configuration has enabled, maps that combination to one record-type event,
 * and sends it through the analytics gate right after a generic start event. Nothing is sent until
 * RecordingStarted is called.
 */
using CamtasiaGeneration.Analytics;
using CamtasiaRecorder.Config;
using WPFRecorderInteropTypes;

namespace CamtasiaRecorder.Analytics
{
    /// <summary>
    /// Holds only the gate and the configuration, both kept for the object's lifetime.
    /// </summary>
    public class RecorderAnalyticsEventTracker : IRecorderAnalyticsEventTracker
    {
        private readonly IRecorderAnalyticsGate _recorderAnalyticsGate;
        private readonly IRecorderConfig _recorderConfig;

        /// <summary>
        /// Both dependencies are required, and a null argument throws ArgumentNullException, so the
        /// later calls need no null checks.
        /// </summary>
        public RecorderAnalyticsEventTracker(IRecorderAnalyticsGate recorderAnalyticsGate, IRecorderConfig recorderConfig)
        {
            _recorderAnalyticsGate = recorderAnalyticsGate ?? throw new System.ArgumentNullException(nameof(recorderAnalyticsGate));
            _recorderConfig = recorderConfig ?? throw new System.ArgumentNullException(nameof(recorderConfig));
        }
        public void RecordingStarted()
        {
            // The four flags are read from the configuration on each call, so changing settings
            // between recordings changes the event that is sent.
            var recordScreen = _recorderConfig.ScreenConfig.RecordScreen;
            var recordCamera = _recorderConfig.CameraConfig.RecordCamera;
            var recordMicrophone = _recorderConfig.MicrophoneConfig.RecordMicrophone;
            var recordSystemAudio = _recorderConfig.RecordSystemAudio;

            // Exit if there isn't anything to record.
            if (!recordScreen && !recordCamera && !recordMicrophone && !recordSystemAudio) 
                return;

            // Each of the 15 combinations that gets past the check above has its own branch below,
            // tested as screen, camera, microphone and system audio. For example, screen and
            // microphone on with camera and system audio off selects
            // RecordTypeScreenPlusMicrophone.
            var recordTypeEvent = AnalyticsEventTypes.RecordTypeNoAudio;
            if (!recordScreen && !recordCamera && !recordMicrophone && recordSystemAudio) // 37
                recordTypeEvent = AnalyticsEventTypes.RecordTypeSystemAudio;
            else if (!recordScreen && !recordCamera && recordMicrophone && !recordSystemAudio) // 36
                recordTypeEvent = AnalyticsEventTypes.RecordTypeMicrophone;
            else if (!recordScreen && !recordCamera && recordMicrophone && recordSystemAudio) // 48
                recordTypeEvent = AnalyticsEventTypes.RecordTypeMicrophonePlusSystemAudio;
            else if (!recordScreen && recordCamera && !recordMicrophone && !recordSystemAudio) // 35
                recordTypeEvent = AnalyticsEventTypes.RecordTypeCamera;
            else if (!recordScreen && recordCamera && !recordMicrophone && recordSystemAudio) // 46
                recordTypeEvent = AnalyticsEventTypes.RecordTypeCameraPlusSystemAudio;
            else if (!recordScreen && recordCamera && recordMicrophone && !recordSystemAudio) // 45
                recordTypeEvent = AnalyticsEventTypes.RecordTypeCameraPlusMicrophone;
            else if (!recordScreen && recordCamera && recordMicrophone && recordSystemAudio) // 47
                recordTypeEvent = AnalyticsEventTypes.RecordTypeCameraPlusMicrophonePlusSystemAudio;
            else if (recordScreen && !recordCamera && !recordMicrophone && !recordSystemAudio) // 34
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreen;
            else if (recordScreen && !recordCamera && !recordMicrophone && recordSystemAudio) // 41
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusSystemAudio;
            else if (recordScreen && !recordCamera && recordMicrophone && !recordSystemAudio) // 40
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusMicrophone;
            else if (recordScreen && !recordCamera && recordMicrophone && recordSystemAudio) // 42
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusMicrophonePlusSystemAudio;
            else if (recordScreen && recordCamera && !recordMicrophone && !recordSystemAudio) // 39
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusCamera;
            else if (recordScreen && recordCamera && !recordMicrophone && recordSystemAudio) // 43
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusCameraPlusSystemAudio;
            else if (recordScreen && recordCamera && recordMicrophone && !recordSystemAudio) // 38
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusCameraPlusMicrophone;
            else if (recordScreen && recordCamera && recordMicrophone && recordSystemAudio) // 44
                recordTypeEvent = AnalyticsEventTypes.RecordTypeScreenPlusCameraPlusMicrophonePlusSystemAudio;

            // The generic RecordStart event is tracked first and the type event second, both under
            // the same category. When no source is enabled, the early return above means neither
            // is sent.
            _recorderAnalyticsGate.Track(AnalyticsCategoryTypes.CamtasiaRecorderEvent, AnalyticsEventTypes.RecordStart);
            _recorderAnalyticsGate.Track(AnalyticsCategoryTypes.CamtasiaRecorderEvent, recordTypeEvent);
        }
    }
}
