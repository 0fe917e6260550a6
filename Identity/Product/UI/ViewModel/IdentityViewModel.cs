/*
 * Drives the licensing window. It holds sign-in, key-entry and trial state for binding, and it
 * turns each button into a call on the account controller or the product action, closing the
 * window through RequestClose when a step finishes the dialog. ProductVm, ProfileVm and PurchaseVm
 * are child view-models created once in the constructor, and the window pushes profile and trial
 * updates into them. CurrentViewState picks which panel is shown, and every Shows… flag is derived
 * from it, so setting that one property is enough to switch panels. Key entry runs asynchronously
 * and reports a rejection through KeyRefused.
 */
using System.Linq;
using System.Windows.Input;
using Identity.Product.Services.Interfaces;
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.Command;
using static UI.ViewModel.LicensingUIViewStates;

namespace Identity.Product.UI.ViewModel
{
    public class IdentityViewModel : WindowViewModel
    {
        /// <summary>
        /// States in which the key-entry panel is visible; ShowsKeyEntry tests membership in this
        /// array.
        /// </summary>
        private static readonly ViewState[] KeyEntryStates = { ViewState.MinimalKeyEntry, ViewState.SignInAndMinimalKeyEntry, ViewState.TrialEndedMinimalKeyEntry, ViewState.TrialExpiredMinimalKeyEntry };
        /// <summary>
        /// Names of the derived Shows… flags, raised together whenever CurrentViewState changes so
        /// that bindings on each flag re-read it.
        /// </summary>
        private static readonly string[] StateFlags = { nameof(ShowsTrialWelcome), nameof(ShowsTrialReminder), nameof(ShowsKeyEntry), nameof(ShowsTrialOver), nameof(ShowsSignedInWelcome) };

        private readonly IAccountControllerImpl _controller;
        private bool _signedIn;
        private bool _waitingForSignIn;
        private string _key;
        private bool _keyRefused;
        private ViewState _currentViewState;

        public IdentityViewModel(IAccountControllerImpl controller, IContentProvider provider, IProductAction action)
        {
            _controller = controller;
            ProductVm = new ProductViewModel(provider);
            ProfileVm = new ProfileViewModel(controller, action);

            // The waiting flag is set before sign-in starts; the SignedIn setter clears it once
            // sign-in succeeds, and CancelSignInCommand clears it if the user gives up.
            SignInCommand = new RelayCommand(() => { WaitingForSignIn = true; controller.SignInToAccountAsync(); });
            CancelSignInCommand = new RelayCommand(() => { WaitingForSignIn = false; controller.CancelIdentitySignIn(false); });
            ShowKeyEntryCommand = new RelayCommand(() => controller.UnlockProductRequest(this));
            // Enabled only while Key holds non-blank text; the Key setter calls
            // RaiseCanExecuteChanged so that the button follows typing.
            EnterKeyCommand = new RelayCommand(async () => await EnterKeyAsync(), () => !string.IsNullOrWhiteSpace(Key));
            // The trial is started before the window closes with Ok, so ShowModal returns true.
            StartTrialCommand = new RelayCommand(() => { controller.StartTrial(); RequestClose(Outcome.Ok); });
            TrialWelcomeCompleteCommand = new RelayCommand(() => { action.OnTrialWelcomeComplete(); RequestClose(Outcome.Ok); });
            PurchaseCommand = new RelayCommand(action.Purchase);
            MyAccountCommand = new RelayCommand(action.ShowMyAccount);
            SubscribeCommand = new RelayCommand(action.Subscribe);
            ContactUsCommand = new RelayCommand(action.ContactUs);
            GiveFeedbackCommand = new RelayCommand(action.GiveFeedback);
            FindKeyCommand = new RelayCommand(action.LearnWhereToFindYourSoftwareKey);
            TutorialCommand = new RelayCommand(action.Tutorial);
            // Closing after the trial has expired without an unlock reports Refused; any other
            // close reports Cancel. For example, TrialExpired true and IsUnlocked false gives
            // Refused, while IsUnlocked true gives Cancel.
            CloseCommand = new RelayCommand(() => RequestClose(PurchaseVm.TrialExpired && !IsUnlocked ? Outcome.Refused : Outcome.Cancel));
        }

        public ProductViewModel ProductVm { get; }
        public ProfileViewModel ProfileVm { get; }
        public PurchaseViewModel PurchaseVm { get; } = new PurchaseViewModel();

        public ICommand SignInCommand { get; }
        public ICommand CancelSignInCommand { get; }
        public ICommand ShowKeyEntryCommand { get; }
        public RelayCommand EnterKeyCommand { get; }
        public ICommand StartTrialCommand { get; }
        public ICommand TrialWelcomeCompleteCommand { get; }
        public ICommand PurchaseCommand { get; }
        public ICommand MyAccountCommand { get; }
        public ICommand SubscribeCommand { get; }
        public ICommand ContactUsCommand { get; }
        public ICommand GiveFeedbackCommand { get; }
        public ICommand FindKeyCommand { get; }
        public ICommand TutorialCommand { get; }
        public ICommand CloseCommand { get; }

        public bool SignedIn
        {
            get => _signedIn;
            set
            {
                // The code treats SetProperty's result as "value changed", so an unchanged value
                // raises nothing more and leaves WaitingForSignIn alone.
                if (!SetProperty(ref _signedIn, value))
                    return;
                OnPropertyChanged(nameof(SignedOut));
                // A completed sign-in ends the wait that SignInCommand started; signing out does
                // not set it again.
                if (value)
                    WaitingForSignIn = false;
            }
        }

        public bool SignedOut => !_signedIn;
        public bool WaitingForSignIn { get => _waitingForSignIn; set => SetProperty(ref _waitingForSignIn, value); }

        public string Key
        {
            get => _key;
            set
            {
                // The enabled state of EnterKeyCommand depends on Key, so WPF must be told to
                // query it again after every change.
                if (SetProperty(ref _key, value))
                    EnterKeyCommand?.RaiseCanExecuteChanged();
            }
        }

        public string OriginalKey { get; set; }
        public bool KeyRefused { get => _keyRefused; set => SetProperty(ref _keyRefused, value); }
        public bool KeyRegistered { get; set; }
        public bool KeyTypeIsSingleUser { get; set; }
        public bool AllowKeyPolling { get; set; }
        public bool IsUnlocked { get; set; }
        public ViewState InitialViewState { get; set; }
        public ViewState PriorViewState { get; set; }

        public ViewState CurrentViewState
        {
            get => _currentViewState;
            set
            {
                // When the state is unchanged, no flag notifications are raised.
                if (!SetProperty(ref _currentViewState, value))
                    return;
                foreach (var flag in StateFlags)
                    OnPropertyChanged(flag);
            }
        }

        public bool ShowsTrialWelcome => CurrentViewState == ViewState.TrialWelcome;
        public bool ShowsTrialReminder => CurrentViewState == ViewState.TrialReminder;
        public bool ShowsKeyEntry => KeyEntryStates.Contains(CurrentViewState);
        /// <summary>
        /// Both trial-over states also belong to KeyEntryStates, so ShowsKeyEntry and
        /// ShowsTrialOver are true together in them.
        /// </summary>
        public bool ShowsTrialOver => CurrentViewState == ViewState.TrialEndedMinimalKeyEntry || CurrentViewState == ViewState.TrialExpiredMinimalKeyEntry;
        public bool ShowsSignedInWelcome => CurrentViewState == ViewState.SignedInWelcome || CurrentViewState == ViewState.SignedInWelcome_Showing_Account_Window;

        private async System.Threading.Tasks.Task EnterKeyAsync()
        {
            // The flag is reset before the await so that a repeated rejection changes it from
            // false to true again and raises a notification, instead of staying true without one.
            KeyRefused = false;
            // Key is trimmed before it is sent, so surrounding spaces from pasting do not cause a
            // rejection; a false result from the controller sets KeyRefused.
            KeyRefused = !await _controller.UnlockProductFromKeyAsync(Key.Trim());
        }
    }
}
