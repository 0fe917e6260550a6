/*
 * Identity window. It pushes sign-in and trial updates into its IdentityViewModel and makes sure
 * that closing from the title bar still goes through the view-model's close rule. Each method does
 * nothing when the view-model is not an IdentityViewModel.
 */
using System.ComponentModel;
using Identity.Product.UI.Interfaces.Window;
using Identity.Product.UI.ViewModel;

namespace Identity.Product.UI.Windows
{
    public partial class IdentityWindow : IdentityWindowBase, IIdentity
    {
        public IdentityWindow()
        {
            InitializeComponent();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // A close that no command started leaves ModalResult at Initial; running CloseCommand
            // sets it to Refused or Cancel through OnCloseRequested, and because _closing is
            // already set, no second Close is called.
            if (ModalResult == Outcome.Initial && ViewModel is IdentityViewModel vm)
                vm.CloseCommand.Execute(null);
        }

        public void Update(bool signedIn, bool trialExpired, string displayName, string emailAddress, string profilePictureUrl)
        {
            if (!(ViewModel is IdentityViewModel vm))
                return;
            vm.SignedIn = signedIn;
            vm.ProfileVm.Update(signedIn, displayName, emailAddress, profilePictureUrl);
            // Only the expired flag is updated here; the trial length and days left come through
            // UpdateTrial.
            vm.PurchaseVm.TrialExpired = trialExpired;
        }

        public void UpdateTrial(int trialLength, int trialDaysLeft, bool trialIsExtended, bool trialExpired)
        {
            if (ViewModel is IdentityViewModel vm)
                vm.PurchaseVm.UpdateTrial(trialLength, trialDaysLeft, trialExpired);
        }
    }
}
