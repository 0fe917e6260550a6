using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    public class BrandedMessageViewModel : ViewModelBase
    {
        private string _title;
        private string _message;

        public ProductViewModel ProductVm { get; } = new ProductViewModel();
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string Message { get => _message; set => SetProperty(ref _message, value); }
    }
}
