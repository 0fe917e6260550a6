/*
 * Panel states of the licensing window; IdentityViewModel derives which panels are visible from
 * the current state.
 */
namespace UI.ViewModel
{
    public static class LicensingUIViewStates
    {
        public enum ViewState
        {
            NoState,
            TrialWelcome,
            TrialReminder,
            TrialEndedMinimalKeyEntry,
            TrialExpiredMinimalKeyEntry,
            MinimalKeyEntry,
            SignInAndMinimalKeyEntry,
            SignedInWelcome,
            SignedInWelcome_Showing_Account_Window
        }
    }
}
