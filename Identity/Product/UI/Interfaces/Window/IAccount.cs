/*
 * Account window, which can also be shown without blocking its caller.
 */
namespace Identity.Product.UI.Interfaces.Window
{
    public interface IAccount : IWindow
    {
        void ShowModeless();
    }
}
