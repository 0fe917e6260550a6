using System.Globalization;
using CommonManagedRes;
using Identity.Product.Services.Model;
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    public class ProductViewModel : ViewModelBase
    {
        private string _name;
        private string _version;
        private bool _enabledLimitedAccess;

        public ProductViewModel(IContentProvider provider = null)
        {
            Provider = provider;
        }

        protected IContentProvider Provider { get; }

        /// <summary>
        /// Sets the language of every identity string, so it holds for all windows opened afterwards.
        /// </summary>
        public string Language
        {
            get => IdentityProductSDK.Culture?.Name;
            set => IdentityProductSDK.Culture = new CultureInfo(value);
        }

        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public string Version { get => _version; set => SetProperty(ref _version, value); }
        public bool EnabledLimitedAccess { get => _enabledLimitedAccess; set => SetProperty(ref _enabledLimitedAccess, value); }

        public void Copy(ProductData product)
        {
            Name = product.Name;
            Version = product.Version;
        }
    }
}
