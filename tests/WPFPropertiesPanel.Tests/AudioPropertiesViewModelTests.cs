/*
 * Tests the audio properties view model with mocks for the panel, the linked audio editor
 * integration, the timeline selection, the editor, feature switches, edition constants and URL
 * launching, plus a real Prism EventAggregator. xUnit builds a new instance for each test, so
 * every test starts with fresh mocks. The tests check what changes send to the panel, that a
 * refresh from the editor sends nothing back, and when editing in the linked editor is offered.
 */
using System;
using EditionConstantsCS;
using FeatureSwitching;
using InteropDependencies;
using InteropDependencies.AudiateIntegration;
using InteropDependencies.ExternalWebAccess;
using InteropDependencies.PropertiesPanel;
using Moq;
using Prism.Events;
using WPFCommonFiles.Audiate;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel.ViewModel;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class AudioPropertiesViewModelTests
    {
        private readonly Mock<IPropertiesPanel> _panel = new Mock<IPropertiesPanel>();
        private readonly Mock<IAudiateIntegrationGate> _audiateGate = new Mock<IAudiateIntegrationGate>();
        private readonly Mock<IAudiateIntegration> _audiate = new Mock<IAudiateIntegration>();
        private readonly Mock<ITimelineSelectionState> _selection = new Mock<ITimelineSelectionState>();
        private readonly Mock<IEditorInterop> _editor = new Mock<IEditorInterop>();
        private readonly Mock<ICamtasiaFeatureManager> _features = new Mock<ICamtasiaFeatureManager>();
        private readonly Mock<IEditionConstantsWrapper> _edition = new Mock<IEditionConstantsWrapper>();
        private readonly Mock<IUrlLauncherGate> _urlLauncher = new Mock<IUrlLauncherGate>();
        private readonly AudioPropertiesViewModel _vm;

        public AudioPropertiesViewModelTests()
        {
            _vm = new AudioPropertiesViewModel(_panel.Object, _audiate.Object, _selection.Object, _audiateGate.Object,
                _urlLauncher.Object, _editor.Object, new EventAggregator(), _features.Object, _edition.Object);
        }

        /// <summary>
        /// Volume is a percentage, and the gain sent is volume divided by 100, so 150 gives 1.5.
        /// The revert button shows at 150 but stays hidden at 100.4 (gain 1.004).
        /// </summary>
        [Theory]
        [InlineData(150, 1.5, true)]
        [InlineData(100.4, 1.004, false)]
        public void Volume_IsSentAsGain_AndShowsRevertAwayFrom100(double volume, double gain, bool showRevert)
        {
            _vm.Volume = volume;

            // The tolerance absorbs floating-point error, since 100.4 / 100 need not equal 1.004
            // exactly.
            _panel.Verify(p => p.ChangeGain(It.Is<double>(g => Math.Abs(g - gain) < 1e-12)), Times.Once);
            Assert.Equal(showRevert, _vm.ShowAudioVolumeRevertButton);
        }

        [Fact]
        public void RevertVolume_SetsGainOne()
        {
            _vm.RevertAudioVolumeCommand.Execute(null);

            // Reverting sends a gain of 1, which is volume 100.
            _panel.Verify(p => p.ChangeGain(1), Times.Once);
        }

        [Fact]
        public void Refresh_ShowsEditorState_AndSendsNothingForMixedMixToMono()
        {
            // Null flags stand for a mixed selection. The refresh must show it (mix-to-mono unset
            // but offered, gain 0.5 shown as volume 50) without calling back into the panel.
            // Values set afterwards must then be sent.
            _vm.UpdateAudioProperties(new AudioEventArgs { MixToMonoApplied = null, CanMixToMono = true, Gain = 0.5, ShouldApplyLoudnessNormalization = null, IsLoudnessNormalizable = true });

            Assert.Null(_vm.MixToMono);
            Assert.True(_vm.ShowMixToMono);
            Assert.Equal(50, _vm.Volume);
            _panel.Verify(p => p.ChangeMixToMono(It.IsAny<bool>()), Times.Never);
            _panel.Verify(p => p.SetShouldApplyLoudnessNormalization(It.IsAny<bool>()), Times.Never);

            _vm.MixToMono = true;
            _vm.ShouldApplyLoudnessNormalization = false;
            _panel.Verify(p => p.ChangeMixToMono(true), Times.Once);
            _panel.Verify(p => p.SetShouldApplyLoudnessNormalization(false), Times.Once);
        }

        [Theory]
        [InlineData(true, false, false, true)]
        [InlineData(true, true, false, false)]
        [InlineData(true, false, true, false)]
        [InlineData(false, false, false, false)]
        public void EditInLinkedAudioEditor_OnlyForOneNonPlaceholderAudioClip(bool audio, bool multiselect, bool placeholder, bool canEdit)
        {
            // Editing is allowed only for audio that is neither multiselected nor a placeholder.
            // The edition flag and the edit info are fixed, so only the selection varies. Every
            // row executes the command anyway and expects the integration to get "voice.wav", id 7
            // and no video once.
            _selection.SetupGet(s => s.AudioMediaSelected).Returns(audio);
            _selection.SetupGet(s => s.Multiselect).Returns(multiselect);
            _selection.SetupGet(s => s.PlaceholderMediaSelected).Returns(placeholder);
            _edition.SetupGet(e => e.IsAudiateIntegrationAvailable).Returns(true);
            _audiateGate.Setup(g => g.GetAudiateEditInfo()).Returns(new AudiateEditInfo { FileName = "voice.wav", ObjectID = (ObjectId)7, HasVideo = false });

            Assert.Equal(canEdit, _vm.EditInAudiateCommand.CanExecute(null));
            Assert.Equal(canEdit, _vm.CanInteractWithAudiate);
            _vm.EditInAudiateCommand.Execute(null);
            _audiate.Verify(a => a.EditInAudiate("voice.wav", (ObjectId)7, false), Times.Once);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Unlink_RemovesTheMetadataTheFeatureSwitchChooses_ThenSaves(bool singleMediaLocking)
        {
            // The feature switch picks the metadata removal. With single-media locking it is the
            // call that removes the new metadata and saves the project; otherwise it is the plain
            // removal. In both cases the editor saves the project once.
            _features.Setup(f => f.IsFeatureEnabled(FeatureSwitchNames.AudiateSyncSingleMediaLocking)).Returns(singleMediaLocking);

            _vm.UnlinkFromAudiateCommand.Execute(null);
            // In the same test, continue must launch the linked editor from linking once, and the
            // help command must open the linked editor's help topic once.
            _vm.ContinueInAudiateCommand.Execute(null);
            _vm.OpenAudiateHelpLinkCommand.Execute(null);

            _audiateGate.Verify(g => g.RemoveNewAudiateMediaMetaDataAndSaveProject(), Times.Exactly(singleMediaLocking ? 1 : 0));
            _audiateGate.Verify(g => g.RemoveAudiateMetaData(), Times.Exactly(singleMediaLocking ? 0 : 1));
            _editor.Verify(e => e.SaveProject(), Times.Once);
            _audiate.Verify(a => a.LaunchAudiateFromLinking(), Times.Once);
            _urlLauncher.Verify(u => u.LaunchOnlineHelp(HelpTopics.Audiate), Times.Once);
        }
    }
}
