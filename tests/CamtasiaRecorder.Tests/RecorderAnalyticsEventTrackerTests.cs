/*
 * Checks which analytics events RecordingStarted sends for each mix of recording sources. The
 * tracker gets a fake gate, which records every Track call in order, and a config stub that holds
 * only the four source flags. The expected result is RecordStart followed by one event whose
 * numeric code depends on the flag mix. When no source is on, nothing at all is tracked.
 */
using System.Collections.Generic;
using CamtasiaGeneration.Analytics;
using CamtasiaRecorder.Analytics;
using CamtasiaRecorder.Config;
using WPFRecorderInteropTypes;
using Xunit;

namespace CamtasiaRecorder.Tests
{
    public class RecorderAnalyticsEventTrackerTests
    {
        /// <summary>
        /// Keeps calls in arrival order, so the assertion also checks that RecordStart comes before
        /// the mix event.
        /// </summary>
        private class AnalyticsGate : IRecorderAnalyticsGate
        {
            public List<(AnalyticsCategoryTypes, AnalyticsEventTypes)> Tracked { get; } = new List<(AnalyticsCategoryTypes, AnalyticsEventTypes)>();

            public void Track(AnalyticsCategoryTypes category, AnalyticsEventTypes eventType) => Tracked.Add((category, eventType));
        }

        /// <summary>
        /// Load and Save do nothing, so only the flags set in the test can affect the tracker.
        /// </summary>
        private class RecorderConfig : IRecorderConfig
        {
            public void Load() { }
            public void Save() { }
            public int DelayMSAfterMask { get; set; }
            public bool RecordSystemAudio { get; set; }
            public MicrophoneConfig MicrophoneConfig { get; set; } = new MicrophoneConfig();
            public CameraConfig CameraConfig { get; set; } = new CameraConfig();
            public ScreenConfig ScreenConfig { get; set; } = new ScreenConfig();
        }

        /// <summary>
        /// Columns are screen, camera, microphone, system audio and expected code; the rows cover
        /// all sixteen combinations, and only the all-false row expects no events.
        /// </summary>
        [Theory]
        [InlineData(false, false, false, false, null)]
        [InlineData(true, false, false, false, 34)]
        [InlineData(false, true, false, false, 35)]
        [InlineData(false, false, true, false, 36)]
        [InlineData(false, false, false, true, 37)]
        [InlineData(true, true, true, false, 38)]
        [InlineData(true, true, false, false, 39)]
        [InlineData(true, false, true, false, 40)]
        [InlineData(true, false, false, true, 41)]
        [InlineData(true, false, true, true, 42)]
        [InlineData(true, true, false, true, 43)]
        [InlineData(true, true, true, true, 44)]
        [InlineData(false, true, true, false, 45)]
        [InlineData(false, true, false, true, 46)]
        [InlineData(false, true, true, true, 47)]
        [InlineData(false, false, true, true, 48)]
        public void RecordingStartedTracksRecordStartThenTheSourceMix(bool screen, bool camera, bool microphone, bool systemAudio, int? expectedCode)
        {
            var gate = new AnalyticsGate();
            // System audio is a flag on the config itself, while the other three sources live in
            // their own sub-configs.
            var config = new RecorderConfig { RecordSystemAudio = systemAudio };
            config.ScreenConfig.RecordScreen = screen;
            config.CameraConfig.RecordCamera = camera;
            config.MicrophoneConfig.RecordMicrophone = microphone;

            new RecorderAnalyticsEventTracker(gate, config).RecordingStarted();

            var expected = new List<(AnalyticsCategoryTypes, AnalyticsEventTypes)>();
            // A null code means no source is recorded, and then not even RecordStart is expected.
            if (expectedCode.HasValue)
            {
                expected.Add((AnalyticsCategoryTypes.CamtasiaRecorderEvent, AnalyticsEventTypes.RecordStart));
                // The integer from the row is cast straight to the enum, so these rows depend on
                // the enum's numeric values.
                expected.Add((AnalyticsCategoryTypes.CamtasiaRecorderEvent, (AnalyticsEventTypes)expectedCode.Value));
            }
            Assert.Equal(expected, gate.Tracked);
        }
    }
}
