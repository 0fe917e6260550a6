using Identity.Product.UI.Interfaces.Window;

namespace Identity.Product.UI.Windows
{
    public class AccountWindow : IdentityWindowBase, IAccount
    {
    }
}
