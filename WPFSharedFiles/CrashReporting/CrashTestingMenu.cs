/*
 * Backs a menu for deliberately testing crash handling. Each command triggers one failure: a
 * managed exception, one of several native or interop crashes through the injected crasher, an
 * exception inside a Task, or a 30-second block of the calling thread. Every command is created on
 * first read, cached, and always executable.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using NeverTranslateNS;

namespace WPFSharedFiles.CrashReporting
{
    public partial class CrashTestingMenu
    {
        public CrashTestingMenu()
        {
            InitializeComponent();
        }
    }

    [ExcludeFromCodeCoverage]
    public class CrashTestingMenuViewModel : WPFCommonViewModel.ViewModel.ViewModelBase
    {
        /// <summary>
        /// Every command except the managed-exception, Task and hang ones goes through this
        /// crasher.
        /// </summary>
        private readonly CrashReportingInteropDependencies.IInteropCrasher _interopCrasher;

        public CrashTestingMenuViewModel(CrashReportingInteropDependencies.IInteropCrasher interopCrasher)
        {
            _interopCrasher = interopCrasher ?? throw new System.ArgumentNullException(nameof(interopCrasher));
        }

        private void CrashInManagedCode()
        {
            // Nothing in this method catches the exception, so it propagates out of the command's
            // execution.
            throw new IntentionalManagedException("Testing crash handling from managed code".NeverTranslate());
        }

        private System.Windows.Input.ICommand _CrashInManagedCodeCommand;
        /// <summary>
        /// Built on first access and cached in the backing field, so bindings reuse one command;
        /// each command below follows the same pattern.
        /// </summary>
        public System.Windows.Input.ICommand CrashInManagedCodeCommand => _CrashInManagedCodeCommand ?? (_CrashInManagedCodeCommand = new WPFCommonViewModel.Command.RelayCommand(CrashInManagedCode, () => true));


        private void CrashInNativeCode()
        {
            _interopCrasher.NativeCrash();
        }

        private System.Windows.Input.ICommand _CrashInNativeCodeCommand;
        public System.Windows.Input.ICommand CrashInNativeCodeCommand => _CrashInNativeCodeCommand ?? (_CrashInNativeCodeCommand = new WPFCommonViewModel.Command.RelayCommand(CrashInNativeCode, () => true));


        private void CrashInNativeSTLThread()
        {
            _interopCrasher.NativeSTLThreadCrash();
        }

        private System.Windows.Input.ICommand _CrashInNativeSTLThreadCommand;
        public System.Windows.Input.ICommand CrashInNativeSTLThreadCommand => _CrashInNativeSTLThreadCommand ?? (_CrashInNativeSTLThreadCommand = new WPFCommonViewModel.Command.RelayCommand(CrashInNativeSTLThread, () => true));


        private void CrashInNativeWin32Thread()
        {
            _interopCrasher.NativeWin32ThreadCrash();
        }

        private System.Windows.Input.ICommand _CrashInNativeWin32ThreadCommand;
        public System.Windows.Input.ICommand CrashInNativeWin32ThreadCommand => _CrashInNativeWin32ThreadCommand ?? (_CrashInNativeWin32ThreadCommand = new WPFCommonViewModel.Command.RelayCommand(CrashInNativeWin32Thread, () => true));


        private void CrashInInteropCode()
        {
            _interopCrasher.InteropCrash();
        }

        private System.Windows.Input.ICommand _CrashInInteropCodeCommand;
        public System.Windows.Input.ICommand CrashInInteropCodeCommand => _CrashInInteropCodeCommand ?? (_CrashInInteropCodeCommand = new WPFCommonViewModel.Command.RelayCommand(CrashInInteropCode, () => true));


        private void ThrowExceptionOnTask()
        {
            // The exception ends up stored in a Task that nothing awaits, instead of being thrown
            // on the calling thread; by default .NET does not end the process for such unobserved
            // exceptions.
            System.Threading.Tasks.Task.Run(() => throw new IntentionalManagedException("Exception on Task should not cause a crash".NeverTranslate()));
        }

        private System.Windows.Input.ICommand _ThrowExceptionOnTaskCommand;
        public System.Windows.Input.ICommand ThrowExceptionOnTaskCommand => _ThrowExceptionOnTaskCommand ?? (_ThrowExceptionOnTaskCommand = new WPFCommonViewModel.Command.RelayCommand(ThrowExceptionOnTask, () => true));

        private void HangFor30Seconds()
        {
            // 30 * 1000 ms is 30 seconds.
            const int HangDurationInMilliseconds = 30 * 1000;
            // Blocks the thread that runs the command, which for a menu binding is the UI thread,
            // so the window stops responding for the whole period.
            System.Threading.Thread.Sleep(HangDurationInMilliseconds);
        }

        private System.Windows.Input.ICommand _HangFor30SecondsCommand;
        public System.Windows.Input.ICommand HangFor30SecondsCommand => _HangFor30SecondsCommand ?? (_HangFor30SecondsCommand = new WPFCommonViewModel.Command.RelayCommand(HangFor30Seconds, () => true));
    }
}
