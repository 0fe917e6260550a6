/*
 * View-model for a branded message box with a title and a message; Ok closes the window with Ok
 * and Close closes it with Cancel, through WindowViewModel.RequestClose.
 */
using System.Windows.Input;
using WPFCommonViewModel.Command;

namespace Identity.Product.UI.ViewModel
{
    public class BrandedMessageViewModel : WindowViewModel
    {
        private string _title;
        private string _message;

        public BrandedMessageViewModel()
        {
            OkCommand = new RelayCommand(() => RequestClose(Outcome.Ok));
            // A dismissal without Ok counts as Cancel, so ShowModal returns false for it.
            CloseCommand = new RelayCommand(() => RequestClose(Outcome.Cancel));
        }

        public ProductViewModel ProductVm { get; } = new ProductViewModel();
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string Message { get => _message; set => SetProperty(ref _message, value); }
        public ICommand OkCommand { get; }
        public ICommand CloseCommand { get; }
    }
}
