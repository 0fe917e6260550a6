/*
 * Checks that the background removal view model reads its bypass state from the panel for
 * BackgroundRemoval in categoryVisualEffects.
 */
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using Moq;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel.BackgroundRemoval;
using WPFPropertiesPanel.Effects;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class BackgroundRemovalViewModelTests
    {
        [Fact]
        public void UpdateIsBypassed_ReadsTheBackgroundRemovalEffectFromThePanel()
        {
            var panel = new Mock<IPropertiesPanel>();
            // Moq matches this argument with Equals. Any other definition gets the loose mock's
            // default of false, and the assert fails.
            panel.Setup(p => p.IsEffectBypassed(new EffectDef("BackgroundRemoval", "categoryVisualEffects"))).Returns(true);
            var vm = new BackgroundRemovalViewModel(Mock.Of<IEffectModifier>(), Mock.Of<ITimelineSelectionState>(), panel.Object);

            vm.BypassableEffectViewModel.UpdateIsBypassed();

            Assert.True(vm.BypassableEffectViewModel.IsBypassed);
        }
    }
}
