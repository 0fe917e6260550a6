/*
 * Checks that RecorderGate passes screen, encoder and capture settings on to RecorderSDK, reading
 * them back through RecorderSDK.CurrentSettings(). Each test creates and disposes its own gate.
 * Microphone access and volume-peak events are checked in the other direction, from RecorderSDK
 * values and calls into the gate's answers and events.
 */
using System;
using System.Drawing;
using WPFRecorderInterop;
using WPFRecorderInteropTypes.DataTypes;
using WPFRecorderInteropTypes.EventArg;
using Xunit;
using ZALVINO;

namespace WPFRecorderInterop.Tests
{
    public class RecorderGateTests
    {
        [Fact]
        public void ScreenSettingsReachTheNativeRecorder()
        {
            using (var gate = new RecorderGate())
            {
                gate.SetRecordingRect(new Rectangle(10, 20, 640, 480));
                gate.SetScreenMaxFrameRate(30);

                var screen = RecorderSDK.CurrentSettings().Screen;
                // Offset, size and frame rate are compared as one tuple, so a failure shows all
                // five values at once.
                Assert.Equal((10, 20, 640, 480, 30), (screen.OffsetX, screen.OffsetY, screen.Width, screen.Height, screen.MaxFrameRate));
            }
        }

        /// <summary>
        /// Two calls are made in each case, and the expected callback mode must come from the last
        /// one. AUTO_SWITCH_RECORDER maps to ScreenRecording_AUTO_SWITCH, and
        /// FORCE_USE_DIRECTX_RECORDER maps to ScreenRecording_FORCE_USE_DIRECTX.
        /// </summary>
        [Theory]
        [InlineData(ScreenEncoderMode.FORCE_USE_DIRECTX_RECORDER, ScreenEncoderMode.AUTO_SWITCH_RECORDER, ScreenRecordingCallbackMode.ScreenRecording_AUTO_SWITCH)]
        [InlineData(ScreenEncoderMode.AUTO_SWITCH_RECORDER, ScreenEncoderMode.FORCE_USE_DIRECTX_RECORDER, ScreenRecordingCallbackMode.ScreenRecording_FORCE_USE_DIRECTX)]
        public void ScreenEncoderModeSelectsTheNativeCallbackMode(ScreenEncoderMode first, ScreenEncoderMode then, ScreenRecordingCallbackMode expected)
        {
            using (var gate = new RecorderGate())
            {
                gate.SetScreenEncoder(first);
                gate.SetScreenEncoder(then);

                Assert.Equal(expected, RecorderSDK.CurrentSettings().Screen.CallbackMode);
            }
        }

        [Fact]
        public void CaptureSwitchesReachTheNativeRecorder()
        {
            using (var gate = new RecorderGate())
            {
                gate.SetCaptureCamera(true);
                gate.SetCaptureMicrophone(true);
                // Turning the microphone off after turning it on checks that false is passed
                // through, not only true.
                gate.SetCaptureMicrophone(false);

                Assert.True(RecorderSDK.CurrentSettings().CaptureCamera);
                Assert.False(RecorderSDK.CurrentSettings().CaptureMicrophone);
            }
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void MicrophoneAccessInvertsTheNativeAnswer(bool cannotInit, bool expected)
        {
            // NoAudioInputDevice is a static property, so it is saved and restored in finally to
            // keep the changed value from reaching other tests.
            var saved = RecorderSDK.NoAudioInputDevice;
            RecorderSDK.NoAudioInputDevice = cannotInit;
            try
            {
                using (var gate = new RecorderGate())
                {
                    // The gate's answer is the negation of the flag: true -> false, false -> true.
                    Assert.Equal(expected, gate.CanAccessMicrophone());
                }
            }
            finally
            {
                RecorderSDK.NoAudioInputDevice = saved;
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void NativeVolumePeakRaisesTheMatchingEvent(bool isSystemAudio)
        {
            using (var gate = new RecorderGate())
            {
                gate.Initialize(IntPtr.Zero);
                int? system = null, microphone = null;
                gate.SystemVolumeUpdated += (s, e) => system = e.Volume;
                gate.MicrophoneVolumeUpdated += (s, e) => microphone = e.Volume;

                // A peak of 42 flagged as system audio must raise only SystemVolumeUpdated.
                // Otherwise only MicrophoneVolumeUpdated is raised, and the other captured value
                // stays null.
                RecorderSDK.RaiseVolume(42, isSystemAudio);

                Assert.Equal(isSystemAudio ? 42 : (int?)null, system);
                Assert.Equal(isSystemAudio ? null : (int?)42, microphone);
            }
        }
    }
}
