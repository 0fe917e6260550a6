using Identity.Product.Services.Interfaces;
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.ViewModel;
using static UI.ViewModel.LicensingUIViewStates;

namespace Identity.Product.UI.ViewModel
{
    public class IdentityViewModel : ViewModelBase
    {
        private bool _signedIn;
        private string _key;
        private bool _keyRegistered;
        private bool _keyTypeIsSingleUser;
        private bool _isUnlocked;
        private ViewState _currentViewState;

        public IdentityViewModel(IAccountControllerImpl controller, IContentProvider provider, IProductAction action)
        {
            Controller = controller;
            Provider = provider;
            Action = action;
            ProductVm = new ProductViewModel(provider);
            ProfileVm = new ProfileViewModel(controller, provider);
        }

        protected IAccountControllerImpl Controller { get; }
        protected IContentProvider Provider { get; }
        protected IProductAction Action { get; }

        public ProductViewModel ProductVm { get; }
        public ProfileViewModel ProfileVm { get; }
        public PurchaseViewModel PurchaseVm { get; } = new PurchaseViewModel();

        public bool SignedIn { get => _signedIn; set => SetProperty(ref _signedIn, value); }
        public string Key { get => _key; set => SetProperty(ref _key, value); }
        public string OriginalKey { get; set; }
        public bool KeyRegistered { get => _keyRegistered; set => SetProperty(ref _keyRegistered, value); }
        public bool KeyTypeIsSingleUser { get => _keyTypeIsSingleUser; set => SetProperty(ref _keyTypeIsSingleUser, value); }
        public bool AllowKeyPolling { get; set; }
        public bool IsUnlocked { get => _isUnlocked; set => SetProperty(ref _isUnlocked, value); }
        public ViewState InitialViewState { get; set; }
        public ViewState PriorViewState { get; set; }
        public ViewState CurrentViewState { get => _currentViewState; set => SetProperty(ref _currentViewState, value); }
    }
}
