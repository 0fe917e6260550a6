/*
 * Selection window that reports the chosen item's name from its ItemSelectionViewModel.
 */
using Identity.Product.UI.Interfaces.Window;
using Identity.Product.UI.ViewModel;

namespace Identity.Product.UI.Windows
{
    public partial class SelectionWindow : IdentityWindowBase, ISelection
    {
        public SelectionWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when the view-model is not an ItemSelectionViewModel or when no item is selected.
        /// </summary>
        public string SelectedItem => (ViewModel as ItemSelectionViewModel)?.SelectedItem?.Name;
    }
}
