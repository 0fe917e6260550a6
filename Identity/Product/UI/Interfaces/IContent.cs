/*
 * Title and text of one piece of displayed content.
 */
namespace Identity.Product.UI.Interfaces
{
    public interface IContent
    {
        string Title { get; }
        string Text { get; }
    }
}
