/*
 * Kinds of window that WindowFactory can create.
 */
namespace Identity.Product.UI
{
    public enum WindowType
    {
        Account,
        Identity,
        Message,
        Selection
    }
}
