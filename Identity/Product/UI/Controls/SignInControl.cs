using System.Windows.Controls;
using Identity.Product.UI.ViewModel;

namespace Identity.Product.UI.Controls
{
    /// <summary>
    /// The host's sign-in button area; it shows the ProfileViewModel the controller gives it as data context.
    /// </summary>
    public partial class SignInControl : UserControl
    {
        public SignInControl()
        {
            InitializeComponent();
        }

        public void BeginUpdate()
        {
            if (DataContext is ProfileViewModel vm)
                vm.Loading = true;
        }

        public void Update(bool signedIn, string displayName, string emailAddress, string profilePictureUrl)
        {
            if (DataContext is ProfileViewModel vm)
                vm.Update(signedIn, displayName, emailAddress, profilePictureUrl);
        }

        public void SetRegisteredUser(bool registered)
        {
            if (DataContext is ProfileViewModel vm)
                vm.Registered = registered;
        }
    }
}
