using System.Collections.ObjectModel;
using System.Windows.Input;
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.Command;

namespace Identity.Product.UI.ViewModel
{
    public class ItemSelectionViewModel : WindowViewModel
    {
        private Item _selectedItem;
        /// <summary>
        /// Kept as RelayCommand so the SelectedItem setter can re-query it; exposed only as
        /// ICommand.
        /// </summary>
        private readonly RelayCommand _selectCommand;

        public ItemSelectionViewModel(IContentProvider provider)
        {
            ProductVm = new ProductViewModel(provider);
            // Select is enabled only while an item is selected.
            _selectCommand = new RelayCommand(() => RequestClose(Outcome.Ok), () => SelectedItem != null);
            CancelCommand = new RelayCommand(() => RequestClose(Outcome.Cancel));
        }

        public ProductViewModel ProductVm { get; }
        public ObservableCollection<Item> Items { get; } = new ObservableCollection<Item>();
        public ICommand SelectCommand => _selectCommand;
        public ICommand CancelCommand { get; }

        public Item SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (SetProperty(ref _selectedItem, value))
                    _selectCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
