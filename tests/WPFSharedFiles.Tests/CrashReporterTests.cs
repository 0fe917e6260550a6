/*
 * Tests how CrashReporter gates and wires a managed crash-reporting SDK and a native crash handler
 * made by IInteropCrashHandlerFactory. Reporting starts only when both the edition and the
 * deployment switch allow it. When it starts, the native handler is created and initialized.
 * Managed unhandled exceptions are then written as reports into the managed cache and tell the
 * native side to skip its next dump, and native feedback requests are answered. Two tests produce
 * real report files, find them by write time and content, and delete them afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CrashReportingInterop;
using CrashReportingInteropDependencies;
using EditionConstantsCS;
using Moq;
using WPFSharedFiles.CrashReporting;
using WPFSharedFiles.DeploymentTool;
using Xunit;

namespace WPFSharedFiles.Tests
{
    public class CrashReporterTests
    {
        /// <summary>
        /// Builds a reporter whose edition and deployment checks return the given flags. The icon
        /// and main-window dependencies are empty mocks.
        /// </summary>
        private static CrashReporter CreateReporter(IInteropCrashHandlerFactory factory, bool editionAllows, bool deploymentAllows)
        {
            var edition = new Mock<IEditionConstantsWrapper>();
            edition.Setup(e => e.EnableCrashReporting).Returns(editionAllows);
            var deployment = new Mock<IDeploymentSwitchProvider>();
            deployment.Setup(d => d.IsCrashReportingAllowed()).Returns(deploymentAllows);
            return new CrashReporter(factory, Mock.Of<IAppIconRetriever>(), deployment.Object, edition.Object, Mock.Of<IApplicationMainWindowWrapper>());
        }

        // Runs the managed crash-reporting SDK's unhandled-exception handlers as the runtime would on a crash.
        private static void RaiseUnhandledException(Exception exception)
        {
            // Reads the AppDomain's non-public UnhandledException delegate by reflection. Only the
            // handlers declared in the crash-reporting SDK's assembly are invoked, so other
            // subscribers are not run.
            var handlers = (UnhandledExceptionEventHandler)typeof(AppDomain)
                .GetField("UnhandledException", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            foreach (var handler in handlers.GetInvocationList().Where(h => h.Method.DeclaringType.Assembly == typeof(global::CrashReporting.ICrashReporter).Assembly))
                handler.DynamicInvoke(AppDomain.CurrentDomain, new UnhandledExceptionEventArgs(exception, true));
        }

        private static string[] NewReports(string cachePath, DateTime since)
        {
            // Only files written at or after since count, so older reports in the cache are
            // ignored. A missing cache directory means no reports.
            return Directory.Exists(cachePath)
                ? Directory.GetFiles(cachePath).Where(f => File.GetLastWriteTimeUtc(f) >= since).ToArray()
                : new string[0];
        }

        /// <summary>
        /// Either gate being closed is enough to keep the factory from ever being called.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void ClosedGate_CreatesNothing(bool editionAllows, bool deploymentAllows)
        {
            var factory = new Mock<IInteropCrashHandlerFactory>();
            using (var reporter = CreateReporter(factory.Object, editionAllows, deploymentAllows))
            {
                reporter.InitializeCrashReporting();
            }
            factory.Verify(f => f.Create(), Times.Never);
        }

        [Fact]
        public void OpenGate_InitializesManagedThenNativeWithTheirCachePaths()
        {
            var native = new Mock<IInteropCrashHandler>();
            var factory = new Mock<IInteropCrashHandlerFactory>();
            factory.Setup(f => f.Create()).Returns(native.Object);
            // Starting the window a second early leaves room for differences between the clock and
            // file time stamps.
            var since = DateTime.UtcNow.AddSeconds(-1);
            var reporter = CreateReporter(factory.Object, true, true);
            reporter.InitializeCrashReporting();

            // The native handler must get the native cache path. The second argument is not
            // checked.
            native.Verify(n => n.Initialize(CrashReportingPathProvider.NativeCachePath, It.IsAny<string>()), Times.Once);

            var message = "managed crash " + Guid.NewGuid();
            RaiseUnhandledException(new IntentionalManagedException(message));
            // A managed crash must call PreventNextDump once. Its report must contain the unique
            // message and the edition name.
            native.Verify(n => n.PreventNextDump(), Times.Once);
            var reports = NewReports(CrashReportingPathProvider.ManagedCachePath, since).Where(f => File.ReadAllText(f).Contains(message)).ToArray();
            Assert.NotEmpty(reports);
            Assert.All(reports, f => Assert.Contains("Edition: " + EditionConstants.EditionName, File.ReadAllText(f)));

            // The feedback starts as not sending, with filled fields. The reporter's handler must
            // set SendCrash to true and leave all three text fields empty or null.
            var feedback = new GetCrashFeedbackEventArgs { SendCrash = false, Comments = "c", Name = "n", Email = "e" };
            native.Raise(n => n.GetCrashFeedback += null, native.Object, feedback);
            Assert.True(feedback.SendCrash);
            Assert.Equal("", feedback.Comments + feedback.Name + feedback.Email);

            // After Dispose, the native handler is disposed and a second managed crash no longer
            // reaches it, so PreventNextDump still counts once. Reports from both crashes are then
            // deleted.
            reporter.Dispose();
            native.Verify(n => n.Dispose(), Times.Once);
            RaiseUnhandledException(new IntentionalManagedException(message));
            native.Verify(n => n.PreventNextDump(), Times.Once);
            foreach (var file in NewReports(CrashReportingPathProvider.ManagedCachePath, since).Where(f => File.ReadAllText(f).Contains(message)))
                File.Delete(file);
        }

        [Fact]
        public void NativeCrash_IsReportedWithTheManagedFeedback()
        {
            var since = DateTime.UtcNow.AddSeconds(-1);
            // This test uses the real native handler factory and triggers a native crash inside
            // the using block. Exactly one new native report must appear, recording "Send: True".
            using (var reporter = CreateReporter(new InteropCrashHandlerFactory(), true, true))
            {
                reporter.InitializeCrashReporting();
                new InteropCrasher().NativeCrash();
            }

            var report = Assert.Single(NewReports(CrashReportingPathProvider.NativeCachePath, since));
            Assert.Contains("Send: True", File.ReadAllText(report));
            File.Delete(report);
        }
    }
}
