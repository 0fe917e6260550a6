/*
 * Tests that each native and interop crash command of CrashTestingMenuViewModel calls the matching
 * IInteropCrasher method. The managed-crash command is expected to throw
 * IntentionalManagedException itself.
 */
using System.Windows.Input;
using CrashReportingInteropDependencies;
using Moq;
using WPFSharedFiles.CrashReporting;
using Xunit;

namespace WPFSharedFiles.Tests
{
    public class CrashTestingMenuViewModelTests
    {
        /// <summary>
        /// Each row names a command property and the crasher method it must call. The command is
        /// fetched by reflection and executed, and exactly one call with that method name must be
        /// recorded.
        /// </summary>
        [Theory]
        [InlineData(nameof(CrashTestingMenuViewModel.CrashInNativeCodeCommand), nameof(IInteropCrasher.NativeCrash))]
        [InlineData(nameof(CrashTestingMenuViewModel.CrashInNativeSTLThreadCommand), nameof(IInteropCrasher.NativeSTLThreadCrash))]
        [InlineData(nameof(CrashTestingMenuViewModel.CrashInNativeWin32ThreadCommand), nameof(IInteropCrasher.NativeWin32ThreadCrash))]
        [InlineData(nameof(CrashTestingMenuViewModel.CrashInInteropCodeCommand), nameof(IInteropCrasher.InteropCrash))]
        public void CrashCommand_ReachesTheCrasher(string command, string crash)
        {
            var crasher = new Mock<IInteropCrasher>();
            var viewModel = new CrashTestingMenuViewModel(crasher.Object);

            ((ICommand)typeof(CrashTestingMenuViewModel).GetProperty(command).GetValue(viewModel)).Execute(null);

            // Assert.Single also fails if the command calls the crasher more than once or calls
            // any other crasher method.
            Assert.Single(crasher.Invocations);
            Assert.Equal(crash, crasher.Invocations[0].Method.Name);
        }

        [Fact]
        public void ManagedCrashCommand_ThrowsIntentionalManagedException()
        {
            var viewModel = new CrashTestingMenuViewModel(Mock.Of<IInteropCrasher>());

            Assert.Throws<IntentionalManagedException>(() => viewModel.CrashInManagedCodeCommand.Execute(null));
        }
    }
}
