using WPFCommonViewModel.ViewModel;

namespace WPFCommonFiles.ViewModel
{
    /// <summary>
    /// A view model whose list items the user reorders by drag and drop.
    /// </summary>
    public abstract class DragAndDropBaseVM : ViewModelBase
    {
        public abstract void MoveItems(int oldIndex, int newIndex);
    }
}
