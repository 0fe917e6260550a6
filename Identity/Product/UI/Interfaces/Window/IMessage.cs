/*
 * Message window, which adds nothing to the common window contract.
 */
namespace Identity.Product.UI.Interfaces.Window
{
    public interface IMessage : IWindow
    {
    }
}
