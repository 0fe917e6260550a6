/*
 * Trial figures for binding: length, days left and whether the trial has expired. UpdateTrial sets
 * all three in that order, and Copy fills them from a UserProfile.
 */
using Identity.Product.Services.Model;
using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    public class PurchaseViewModel : ViewModelBase
    {
        private int _trialLength;
        private int _trialDaysLeft;
        private bool _trialExpired;

        public int TrialLength { get => _trialLength; set => SetProperty(ref _trialLength, value); }
        public int TrialDaysLeft { get => _trialDaysLeft; set => SetProperty(ref _trialDaysLeft, value); }
        public bool TrialExpired { get => _trialExpired; set => SetProperty(ref _trialExpired, value); }

        public void Copy(UserProfile profile)
        {
            // Only the three trial values are taken from the profile; Copy changes nothing else.
            UpdateTrial(profile.TrialLength, profile.TrialDaysLeft, profile.TrialExpired);
        }

        public void UpdateTrial(int trialLength, int trialDaysLeft, bool trialExpired)
        {
            TrialLength = trialLength;
            TrialDaysLeft = trialDaysLeft;
            TrialExpired = trialExpired;
        }
    }
}
