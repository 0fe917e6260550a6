/*
 * Derives view decisions from the shared UserProfile at the moment of the call, so they follow
 * whatever the host has filled in by then.
 */
using Identity.Product.Services.Model;
using static UI.ViewModel.LicensingUIViewStates;

namespace Identity.Product.Services.Impl
{
    internal sealed class ViewStateController
    {
        private readonly UserProfile _profile;

        public ViewStateController(UserProfile profile)
        {
            _profile = profile;
        }

        /// <summary>
        /// Registered: nothing; trial not started: the trial welcome; trial over: the expired trial;
        /// otherwise the trial reminder.
        /// </summary>
        public global::Services.WindowEnum StartUpWindowType()
        {
            if (_profile.IsRegistered)
                return global::Services.WindowEnum.None;
            if (!_profile.TrialIsStarted)
                return global::Services.WindowEnum.TrialWelcome;
            // TrialDaysLeft of 0 or less counts as expired: 0 gives TrialExpired, and 1 gives
            // TrialReminder.
            return _profile.TrialExpired ? global::Services.WindowEnum.TrialExpired : global::Services.WindowEnum.TrialReminder;
        }

        public ViewState NextViewAfterSignIn(ViewState initialViewState)
        {
            // Only the showing-account-window variant collapses to plain SignedInWelcome; every
            // other state passes through unchanged.
            return initialViewState == ViewState.SignedInWelcome_Showing_Account_Window ? ViewState.SignedInWelcome : initialViewState;
        }
    }
}
