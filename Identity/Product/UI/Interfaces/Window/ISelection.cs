/*
 * Selection window, which exposes the name of the item the user picked.
 */
namespace Identity.Product.UI.Interfaces.Window
{
    public interface ISelection : IWindow
    {
        string SelectedItem { get; }
    }
}
