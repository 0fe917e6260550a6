/*
 * Profile panel state: product name, a loading flag, registration and sign-in status, display name
 * and email address, plus commands that sign in or out through the account controller and open the
 * account or purchase pages through the user actions. Update and Copy are the ways callers refresh
 * it; Copy reads a whole UserProfile, while Update takes individual values from the identity
 * window.
 */
using System.Windows.Input;
using Identity.Product.Services.Interfaces;
using Identity.Product.Services.Model;
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.Command;
using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    public class ProfileViewModel : ViewModelBase
    {
        private string _productName;
        private bool _loading;
        private bool _registered;
        private bool _signedIn;
        private string _displayName;
        private string _emailAddress;

        public ProfileViewModel(IAccountControllerImpl controller, IUserAction userAction)
        {
            // The method group is bound directly, so each click starts a new sign-in without
            // waiting for the previous one.
            SignInCommand = new RelayCommand(controller.SignInToAccountAsync);
            // Sign-out passes true to the controller; the meaning of that flag comes from the
            // controller, not from this class.
            SignOutCommand = new RelayCommand(() => controller.SignOutOfAccount(true));
            MyAccountCommand = new RelayCommand(userAction.ShowMyAccount);
            PurchaseCommand = new RelayCommand(userAction.Purchase);
        }

        public ICommand SignInCommand { get; }
        public ICommand SignOutCommand { get; }
        public ICommand MyAccountCommand { get; }
        public ICommand PurchaseCommand { get; }

        public string ProductName { get => _productName; set => SetProperty(ref _productName, value); }
        public bool Loading { get => _loading; set => SetProperty(ref _loading, value); }
        /// <summary>
        /// Unregistered is derived from _registered, so its notification is raised only when
        /// Registered actually changes.
        /// </summary>
        public bool Registered { get => _registered; set { if (SetProperty(ref _registered, value)) OnPropertyChanged(nameof(Unregistered)); } }
        public bool Unregistered => !_registered;
        public bool SignedIn { get => _signedIn; set { if (SetProperty(ref _signedIn, value)) OnPropertyChanged(nameof(SignedOut)); } }
        public bool SignedOut => !_signedIn;
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
        public string EmailAddress { get => _emailAddress; set => SetProperty(ref _emailAddress, value); }

        public void Update(bool signedIn, string displayName, string emailAddress, string profilePictureUrl)
        {
            SignedIn = signedIn;
            DisplayName = displayName;
            EmailAddress = emailAddress;
            // Every Update clears Loading, whatever the sign-in result, so any loading indicator
            // ends once profile data arrives. The profile picture URL is accepted but not stored
            // here.
            Loading = false;
        }

        public void Copy(UserProfile profile)
        {
            Registered = profile.IsRegistered;
            // Registration is set before the sign-in details; profile.User must be non-null, or
            // this line throws a NullReferenceException.
            Update(profile.IsSignedIn, profile.User.DisplayName, profile.User.EmailAddress, profile.User.ProfilePictureUrl);
        }
    }
}
