/*
 * Each gate wraps a pointer to an engine object, listens to that engine's callbacks and raises
 * them again as .NET events with typed arguments. The tests call the engine's Raise and Ask
 * methods directly, then check the arguments that arrive at the managed handlers. The last two
 * tests detach the gates, through ClearProjectManager or Dispose, and then check that engine
 * callbacks no longer reach the handlers.
 */
using System;
using System.Collections.Generic;
using EditorInterop;
using EditorMediaLib;
using InteropDependencies.AudioSynchronizer;
using InteropDependencies.Canvas;
using InteropDependencies.Playhead;
using InteropDependencies.Timeline;
using WPFCommonFiles.ProjectEditRate;
using Xunit;

namespace EditorInterop.Tests
{
    /// <summary>
    /// The class is marked unsafe because the engines are handled as raw pointers.
    /// </summary>
    public unsafe class GateTests
    {
        [Fact]
        public void AudioSynchronizerGate_RaisesStartProgressAndFinishFromTheEngine()
        {
            IProjectManager* engine = IProjectManager.Create();
            using (var gate = new AudioSynchronizerGate(engine))
            {
                var seen = new List<string>();
                // Records whether the gate passes itself as the sender.
                gate.AudioSyncStarted += (s, e) => seen.Add("started by " + (s == gate));
                gate.AudioSyncProgressChanged += (s, e) => seen.Add("progress " + e.Progress);
                gate.AudioSyncFinished += (s, e) => seen.Add("finished " + e.Status);

                engine->RaiseAudioSyncStarted();
                engine->RaiseAudioSyncProgressChanged(42);
                // The status goes in as an integer, and the gate turns it back into the enum,
                // whose name then appears in the text.
                engine->RaiseAudioSyncFinished((int)AudioSyncFinishedStatus.Failed);

                // Checks both the arguments and the order in which the three events arrive.
                Assert.Equal(new[] { "started by True", "progress 42", "finished Failed" }, seen);
            }
        }

        [Fact]
        public void BridgeGate_RaisesPlayStateAndPlayTime()
        {
            IBridge* engine = IBridge.Create();
            using (var gate = new BridgeGate(engine))
            {
                PlayStateChangedEventArgs state = null;
                PlayTimeChangedEventArgs time = null;
                gate.PlayStateChanged += (s, e) => state = e;
                gate.PlayTimeChanged += (s, e) => time = e;

                engine->RaisePlayStateChanged(true);
                // This value is larger than the int range, so it confirms that the time reaches
                // the handler as a full 64-bit number.
                engine->RaisePlayTimeChanged(123456789012L);

                Assert.True(state.IsPlaying);
                Assert.Equal(123456789012L, time.Time);
            }
        }

        [Fact]
        public void BridgeGate_HighFrameRateAnswerGoesBackToTheEngine()
        {
            IBridge* engine = IBridge.Create();
            using (var gate = new BridgeGate(engine))
            {
                HighFrameRateMessageEventArgs asked = null;
                gate.HighFrameRateMediaAdded += (s, e) =>
                {
                    // Takes a snapshot of the question before the handler writes its answer into
                    // the same object.
                    asked = new HighFrameRateMessageEventArgs { RememberSelection = e.RememberSelection, PriorEditingRate = e.PriorEditingRate, PotentialNewEditingRate = e.PotentialNewEditingRate };
                    e.AdjustEditingRate = true;
                    e.RememberSelection = true;
                };
                bool rememberSelection = false;

                // The engine's question comes back through the gate: AdjustEditingRate becomes the
                // return value and RememberSelection is written back through the ref argument,
                // while the handler saw the incoming false together with rates 30 and 60.
                bool result = engine->AskHighFrameRateMediaAdded(ref rememberSelection, 30, 60);

                Assert.True(result);
                Assert.True(rememberSelection);
                Assert.False(asked.RememberSelection);
                Assert.Equal(30, asked.PriorEditingRate);
                Assert.Equal(60, asked.PotentialNewEditingRate);
            }
        }

        [Fact]
        public void CanvasGate_RaisesZoomLevelAndFit()
        {
            ICanvas* engine = ICanvas.Create();
            using (var gate = new CanvasGate(engine))
            {
                CanvasZoomEventArgs zoom = null;
                gate.CanvasZoomUpdated += (s, e) => zoom = e;

                engine->RaiseZoomUpdated(1.5, true);

                Assert.Equal(1.5, zoom.CanvasZoomLevel);
                Assert.True(zoom.CanvasFit);
            }
        }

        [Fact]
        public void ProjectEditRateGate_ReportsNumeratorOverDenominator()
        {
            IProjectManager* engine = IProjectManager.Create();
            using (var gate = new ProjectEditRateGate(engine))
            {
                double rate = 0;
                gate.ProjectEditRateChanged += (s, e) => rate = e.EditRate;

                // The gate divides numerator by denominator as doubles, so 30000 and 1001 give
                // about 29.97.
                engine->RaiseEditRateChanged(30000, 1001);

                // Exact equality holds because the expected value comes from the same double
                // division.
                Assert.Equal(30000.0 / 1001, rate);
            }
        }

        [Fact]
        public void ClearedGates_NoLongerHearTheEngine()
        {
            IProjectManager* engine = IProjectManager.Create();
            // Both gates listen to the same engine, so clearing one must not depend on the other.
            var audio = new AudioSynchronizerGate(engine);
            var editRate = new ProjectEditRateGate(engine);
            int raised = 0;
            audio.AudioSyncStarted += (s, e) => raised++;
            audio.AudioSyncProgressChanged += (s, e) => raised++;
            audio.AudioSyncFinished += (s, e) => raised++;
            editRate.ProjectEditRateChanged += (s, e) => raised++;

            // ClearProjectManager detaches a gate without disposing it.
            audio.ClearProjectManager();
            editRate.ClearProjectManager();
            engine->RaiseAudioSyncStarted();
            engine->RaiseAudioSyncProgressChanged(1);
            engine->RaiseAudioSyncFinished((int)AudioSyncFinishedStatus.Succeeded);
            engine->RaiseEditRateChanged(30, 1);

            Assert.Equal(0, raised);
        }

        [Fact]
        public void DisposedBridgeAndCanvasGates_NoLongerHearTheEngine()
        {
            IBridge* bridge = IBridge.Create();
            ICanvas* canvas = ICanvas.Create();
            var bridgeGate = new BridgeGate(bridge);
            var canvasGate = new CanvasGate(canvas);
            int raised = 0;
            bridgeGate.PlayStateChanged += (s, e) => raised++;
            canvasGate.CanvasZoomUpdated += (s, e) => raised++;

            // For these two gates, Dispose is what detaches them from their engines.
            bridgeGate.Dispose();
            canvasGate.Dispose();
            bridge->RaisePlayStateChanged(true);
            canvas->RaiseZoomUpdated(2, false);

            Assert.Equal(0, raised);
        }
    }
}
