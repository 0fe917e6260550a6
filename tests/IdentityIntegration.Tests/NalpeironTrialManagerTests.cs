/*
 * Tests the trial manager's reset against mocks of the identity service, the registration gate and
 * the dialog wrapper.
 */
using IdentityIntegration;
using InteropDependencies.Registration;
using Moq;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Identity;
using WPFCommonFiles.Interfaces;
using Xunit;

namespace IdentityIntegration.Tests
{
    public class NalpeironTrialManagerTests
    {
        private readonly Mock<IIdentityService> _identity = new Mock<IIdentityService>();
        private readonly Mock<IRegistrationGate> _gate = new Mock<IRegistrationGate>();
        private readonly Mock<IReusableDialogWrapper> _dialog = new Mock<IReusableDialogWrapper>();

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Trial_reset_refreshes_the_profile_on_success_and_warns_on_failure(bool gateResets)
        {
            // The gate's answer decides the path. On true, the method returns true and refreshes
            // the profile once, with no dialog. On false, it returns false with no refresh and
            // shows one warning with the unable-to-reset-trial resource text.
            _gate.Setup(g => g.ResetTrial()).Returns(gateResets);

            var result = new NalpeironTrialManager(_identity.Object, _gate.Object, _dialog.Object).TrialReset();

            Assert.Equal(gateResets, result);
            _identity.Verify(i => i.RefreshUserProfile(), gateResets ? Times.Once() : Times.Never());
            _dialog.Verify(d => d.ShowModal(WPFElementsRes.Properties.Resources.IDS_Reg_Unable_Reset_Trial, MessageBoxContentImage.Warning), gateResets ? Times.Never() : Times.Once());
        }
    }
}
