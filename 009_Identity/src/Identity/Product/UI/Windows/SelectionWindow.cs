using Identity.Product.UI.Interfaces.Window;
using Identity.Product.UI.ViewModel;

namespace Identity.Product.UI.Windows
{
    public class SelectionWindow : IdentityWindowBase, ISelection
    {
        public string SelectedItem => (ViewModel as ItemSelectionViewModel)?.SelectedItem?.Name;
    }
}
