/*
 * The service builds its own transcoding engine, and the tests reach that engine through
 * TranscodingService.Last. They check that playback commands change the engine's state and that
 * engine callbacks come back out as service events.
 */
using System.Collections.Generic;
using EncodeLib;
using WPFCommonFiles.ProductionInterop;
using Xunit;

namespace EditorInterop.Tests
{
    public unsafe class TranscodingServiceTests
    {
        [Fact]
        public void PlayAndStopPlayback_ReachTheEngine()
        {
            using (var service = new EncodeLibTranscodingServiceInterop())
            {
                // Read right after construction, so it refers to the engine this service created.
                TranscodingService* engine = TranscodingService.Last;

                service.Play();
                Assert.True(engine->IsPlaying);

                service.StopPlayback();
                Assert.False(engine->IsPlaying);
            }
        }

        [Fact]
        public void EngineProgressAndErrors_AreRaised()
        {
            using (var service = new EncodeLibTranscodingServiceInterop())
            {
                TranscodingService* engine = TranscodingService.Last;
                var seen = new List<string>();
                service.OnTranscodingServiceProgress += (s, e) => seen.Add("progress " + e.Progress);
                service.OnTranscodingServiceError += (s, e) => seen.Add("error " + e.ErrorCode + " " + e.Message);

                engine->RaiseProgress(75);
                engine->RaiseRenderError(3, "render failed");
                engine->RaiseEncodeError(9);

                // Render and encode errors both arrive on the one error event, and the encode
                // error carries no text, so its message adds nothing after the trailing space.
                Assert.Equal(new[] { "progress 75", "error 3 render failed", "error 9 " }, seen);
            }
        }
    }
}
