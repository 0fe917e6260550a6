/*
 * Message window whose behavior comes entirely from IdentityWindowBase.
 */
using Identity.Product.UI.Interfaces.Window;

namespace Identity.Product.UI.Windows
{
    public partial class MessageWindow : IdentityWindowBase, IMessage
    {
        public MessageWindow()
        {
            InitializeComponent();
        }
    }
}
