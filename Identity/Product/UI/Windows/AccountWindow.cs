/*
 * Account window whose behavior comes entirely from IdentityWindowBase, including ShowModeless for
 * IAccount.
 */
using Identity.Product.UI.Interfaces.Window;

namespace Identity.Product.UI.Windows
{
    public partial class AccountWindow : IdentityWindowBase, IAccount
    {
        public AccountWindow()
        {
            InitializeComponent();
        }
    }
}
