/*
 * Holds the product name shown by the identity UI and maps a language name onto the culture shared
 * by the identity SDK; Copy fills the name from product data.
 */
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

        public ProductViewModel(IContentProvider provider = null)
        {
        }

        /// <summary>
        /// Sets the language of every identity string, so it holds for all windows opened afterwards.
        /// </summary>
        public string Language
        {
            get => IdentityProductSDK.Culture?.Name;
            // The value must be a culture name such as "en-US"; an unknown name makes CultureInfo
            // throw.
            set => IdentityProductSDK.Culture = new CultureInfo(value);
        }

        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public bool EnabledLimitedAccess { get; set; }

        public void Copy(ProductData product)
        {
            Name = product.Name;
        }
    }
}
