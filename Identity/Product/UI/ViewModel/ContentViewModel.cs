/*
 * Holds a title and text for binding; CopyFrom copies both from another content source.
 */
using Identity.Product.UI.Interfaces;
using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    public class ContentViewModel : ViewModelBase, IContent
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public bool SingleUserKey { get; set; }

        public void CopyFrom(IContent content)
        {
            // A null source clears Title and Text, because the null-conditional reads yield null.
            Title = content?.Title;
            Text = content?.Text;
        }
    }
}
