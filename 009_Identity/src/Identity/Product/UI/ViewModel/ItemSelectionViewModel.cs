using System.Collections.ObjectModel;
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    public class ItemSelectionViewModel : ViewModelBase
    {
        private Item _selectedItem;

        public ItemSelectionViewModel(IContentProvider provider)
        {
            ProductVm = new ProductViewModel(provider);
        }

        public ProductViewModel ProductVm { get; }
        public ObservableCollection<Item> Items { get; } = new ObservableCollection<Item>();
        public Item SelectedItem { get => _selectedItem; set => SetProperty(ref _selectedItem, value); }
    }
}
