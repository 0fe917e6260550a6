/*
 * Exercises the crash handler built by its factory against crashes set off through InteropCrasher.
 * Each test subscribes to GetCrashFeedback, calls Initialize with a cache directory and a token,
 * and then triggers a crash. A report file is expected in that directory, holding the token and
 * whatever answers the feedback handler wrote back. Because every test class instance gets its own
 * temporary directory, which Dispose deletes, report counts from different tests cannot mix.
 */
using System;
using System.IO;
using CrashReportingInterop;
using CrashReportingInteropDependencies;
using Xunit;

namespace CrashReportingInterop.Tests
{
    public class InteropCrashHandlerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so each test gets
        /// its own unique, initially absent directory.
        /// </summary>
        private readonly string _cachePath = Path.Combine(Path.GetTempPath(), "CrashReportingInteropTests-" + Guid.NewGuid().ToString("N"));
        private readonly IInteropCrasher _crasher = new InteropCrasher();

        public void Dispose()
        {
            if (Directory.Exists(_cachePath))
                Directory.Delete(_cachePath, true);
        }

        /// <summary>
        /// Returns an empty array when the directory was never created, which is the case when no
        /// report was written.
        /// </summary>
        private string[] Reports()
        {
            return Directory.Exists(_cachePath) ? Directory.GetFiles(_cachePath) : new string[0];
        }

        [Theory]
        [InlineData(nameof(IInteropCrasher.NativeCrash))]
        [InlineData(nameof(IInteropCrasher.NativeSTLThreadCrash))]
        [InlineData(nameof(IInteropCrasher.NativeWin32ThreadCrash))]
        public void NativeCrash_AsksForFeedbackAndWritesItIntoTheReport(string crash)
        {
            using (var handler = new InteropCrashHandlerFactory().Create())
            {
                GetCrashFeedbackEventArgs asked = null;
                handler.GetCrashFeedback += (s, e) =>
                {
                    // Copies the values as they arrive, before the handler overwrites them, so the
                    // assertions can see the defaults the handler offered.
                    asked = new GetCrashFeedbackEventArgs { SendCrash = e.SendCrash, Comments = e.Comments, Name = e.Name, Email = e.Email };
                    e.SendCrash = false;
                    e.Comments = "it froze";
                    e.Name = "Ann";
                    e.Email = "ann@example.com";
                };
                handler.Initialize(_cachePath, "token-1");

                // Calls the crasher method named in the theory row by reflection, so all three
                // native crash kinds run through the same checks.
                typeof(IInteropCrasher).GetMethod(crash).Invoke(_crasher, null);

                Assert.True(asked.SendCrash);
                // Concatenation turns null into empty, so this passes when each of the three
                // fields came in null or empty.
                Assert.Equal("", asked.Comments + asked.Name + asked.Email);
                var report = File.ReadAllText(Assert.Single(Reports()));
                Assert.Contains("Token: token-1", report);
                // The report holds the answers set in the feedback handler, not the defaults it
                // was offered.
                Assert.Contains("Send: False", report);
                Assert.Contains("Comments: it froze", report);
                Assert.Contains("Name: Ann", report);
                Assert.Contains("Email: ann@example.com", report);
            }
        }

        [Fact]
        public void PreventNextDump_SkipsOnlyTheNextReport()
        {
            using (var handler = new InteropCrashHandlerFactory().Create())
            {
                var asked = 0;
                handler.GetCrashFeedback += (s, e) => asked++;
                handler.Initialize(_cachePath, "token");

                // Suppresses exactly one crash: the first crash writes no report and asks nothing,
                // and the second one does both again.
                handler.PreventNextDump();
                _crasher.NativeCrash();
                Assert.Empty(Reports());
                Assert.Equal(0, asked);

                _crasher.NativeCrash();
                Assert.Single(Reports());
                Assert.Equal(1, asked);
            }
        }

        [Fact]
        public void Dispose_ReleasesTheNativeHandler()
        {
            var asked = 0;
            var handler = new InteropCrashHandlerFactory().Create();
            handler.GetCrashFeedback += (s, e) => asked++;
            handler.Initialize(_cachePath, "token");

            // Once the handler is disposed, a crash produces neither a feedback request nor a
            // report.
            handler.Dispose();
            _crasher.NativeCrash();

            Assert.Empty(Reports());
            Assert.Equal(0, asked);
        }

        [Fact]
        public void InteropCrash_FaultsInTheGate()
        {
            // This crash kind is expected to surface in managed code as a NullReferenceException
            // rather than produce a report.
            Assert.Throws<NullReferenceException>(() => _crasher.InteropCrash());
        }
    }
}
