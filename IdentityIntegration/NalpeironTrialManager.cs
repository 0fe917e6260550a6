/*
 * Handles trial resets through a registration gate: a reset asks the gate to reset the trial,
 * refreshes the user profile when that succeeds, and shows a modal warning when it fails.
 */
using Identity.Product.UI.Interfaces;
using InteropDependencies.Registration;
using System;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Identity;
using WPFCommonFiles.Interfaces;

namespace IdentityIntegration
{
    public class NalpeironTrialManager : ITrialManager
    {
        readonly IIdentityService _identityService;
        readonly IRegistrationGate _registrationGate;
        readonly IReusableDialogWrapper _reusableDialogWrapper;

        /// <summary>
        /// All three dependencies are required, and a null argument throws ArgumentNullException
        /// here, so the later calls never check them.
        /// </summary>
        public NalpeironTrialManager(IIdentityService identityService, 
            IRegistrationGate registrationGate, 
            IReusableDialogWrapper reusableDialogWrapper)
        {
            _identityService = identityService ?? throw new ArgumentNullException(nameof(identityService));
            _registrationGate = registrationGate ?? throw new ArgumentNullException(nameof(registrationGate));
            _reusableDialogWrapper = reusableDialogWrapper ?? throw new ArgumentNullException(nameof(reusableDialogWrapper));
        }

        /// <summary>
        /// Always reports success without consulting any dependency.
        /// </summary>
        public bool ExtendTrial()
        {
            return true;
        }

        public void OnTrialWelcomeComplete()
        {
        }

        public bool TrialReset()
        {
            if (_registrationGate.ResetTrial())
            {
                // The profile is refreshed only after the gate reports a successful reset, so this
                // refresh always follows the reset.
                _identityService.RefreshUserProfile();
                return true;
            }

            // On failure, the user sees a modal warning before false is returned to the caller.
            _reusableDialogWrapper.ShowModal(WPFElementsRes.Properties.Resources.IDS_Reg_Unable_Reset_Trial, MessageBoxContentImage.Warning);
            return false;
        }
    }
}
