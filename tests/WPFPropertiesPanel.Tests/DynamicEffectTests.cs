/*
 * Tests the view models made by DynamicEffectViewModelFactory against a mocked panel. The setter
 * provider returns one setter for effect-definition changes and another for reverts. The tests
 * check that edits reach the panel with the effect's model name and the right setter, and that
 * refreshes from the model send nothing back. They also cover how the factory caches view models
 * and how the source effects list is rebuilt.
 */
using System.Linq;
using InteropDependencies.Effects;
using InteropDependencies.Model;
using InteropDependencies.Project;
using InteropDependencies.PropertiesPanel;
using Moq;
using Theming.Colors;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel;
using WPFPropertiesPanel.Effects;
using WPFPropertiesPanel.Presets;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class DynamicEffectTests
    {
        private readonly Mock<IPropertiesPanel> _panel = new Mock<IPropertiesPanel>();
        /// <summary>
        /// Two separate instances let the verifications tell the change setter from the revert
        /// setter.
        /// </summary>
        private readonly IPropertySetter _setter = Mock.Of<IPropertySetter>();
        private readonly IPropertySetter _revertSetter = Mock.Of<IPropertySetter>();
        private readonly DynamicEffectViewModelFactory _factory;

        public DynamicEffectTests()
        {
            var setterProvider = new Mock<IGetPropertySetterProvider>();
            setterProvider.Setup(p => p.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION)).Returns(_setter);
            setterProvider.Setup(p => p.GetRevertPropertySetter()).Returns(_revertSetter);
            _factory = new DynamicEffectViewModelFactory(_panel.Object, Mock.Of<ITimelineSelectionState>(), Mock.Of<IControlCommandCombiner>(),
                Mock.Of<IEffectModifier>(), setterProvider.Object, Mock.Of<IPresetableEffectViewModel>(), Mock.Of<IThemeColorPaletteFactory>());
        }

        /// <summary>
        /// Builds a definition with Amount first (variable, optionally revertible) and Size fixed
        /// at 2.0. Size shows whether a property left out of an update keeps its value.
        /// </summary>
        private static PropertiesEffectDef Vignette(double amount = 0.5, bool revertible = false)
        {
            var def = new PropertiesEffectDef("Vignette", "categoryVisualEffects");
            def.Properties.Add(new DynamicProperty { Name = "Amount", Value = amount, IsRevertible = revertible });
            def.Properties.Add(new DynamicProperty { Name = "Size", Value = 2.0 });
            return def;
        }

        [Fact]
        public void PropertyChangeAndRevert_ReachThePanelWithModelNameAndSetter()
        {
            var vm = _factory.CreateDynamicEffectViewModel(Vignette());
            var amount = vm.Properties.First();

            amount.Value = 0.8;
            amount.RevertCommand.Execute(null);

            // The object sent must be the same DynamicProperty held in vm.EffectDef. Its value
            // still reads 0.8 after the revert, because the revert only calls the panel.
            var sent = vm.EffectDef.Properties.First();
            _panel.Verify(p => p.ChangeEffectPropertyValue("Vignette", It.Is<DynamicProperty>(d => d == sent && (double)d.Value == 0.8), _setter), Times.Once);
            _panel.Verify(p => p.RevertEffectPropertyValue("Vignette", sent, _revertSetter), Times.Once);
            Assert.Equal("Vignette", vm.DisplayName);
        }

        [Fact]
        public void RevertAll_EnabledOnlyWhileSomethingIsRevertible_AndSendsRevertSetter()
        {
            var vm = _factory.CreateDynamicEffectViewModel(Vignette());
            // With no revertible property and no revertible ease, revert-all starts disabled. A
            // revertible ease-out alone enables it.
            Assert.False(vm.RevertEffectPropertiesCommand.CanExecute(null));

            vm.UpdateEasingData(new EffectEasingData { IsEaseOutRevertible = true });
            Assert.True(vm.RevertEffectPropertiesCommand.CanExecute(null));

            vm.RevertEffectPropertiesCommand.Execute(null);
            _panel.Verify(p => p.RevertAllEffectProperties("Vignette", _revertSetter), Times.Once);
        }

        [Fact]
        public void Refresh_ShowsTheModelsValuesAndEase_WithoutSendingThemBack()
        {
            var def = Vignette();
            def.EasingData = new EffectEasingData { IsEasingSupported = true, EaseInSeconds = 1.0, EaseOutSeconds = 0.5 };
            var vm = _factory.CreateDynamicEffectViewModel(def);

            // A refresh shows the new Amount 0.25 and ease-in 2.0. The null easing update is
            // ignored, so 2.0 and 0.5 remain. Nothing is sent back to the panel.
            vm.UpdateProperties(Vignette(amount: 0.25).Properties);
            vm.UpdateEasingData(new EffectEasingData { IsEasingSupported = true, EaseInSeconds = 2.0, EaseOutSeconds = 0.5 });
            vm.UpdateEasingData(null);

            Assert.Equal(0.25, vm.Properties.First().Value);
            Assert.Equal(2.0, vm.EaseIn);
            Assert.Equal(0.5, vm.EaseOut);
            _panel.Verify(p => p.ChangeEffectPropertyValue(It.IsAny<string>(), It.IsAny<DynamicProperty>(), It.IsAny<IPropertySetter>()), Times.Never);
            _panel.Verify(p => p.ChangeEffectEaseIn(It.IsAny<string>(), It.IsAny<double>()), Times.Never);
            _panel.Verify(p => p.ChangeEffectEaseOut(It.IsAny<string>(), It.IsAny<double>()), Times.Never);
        }

        [Fact]
        public void EaseCommands_ReachThePanelWithModelName()
        {
            var vm = _factory.CreateDynamicEffectViewModel(Vignette());

            vm.EaseIn = 1.5;
            vm.EaseOut = 0.25;
            // Setting EaseIn and EaseOut sends each value once. The two revert commands send only
            // the model name.
            vm.RevertEaseInCommand.Execute(null);
            vm.RevertEaseOutCommand.Execute(null);

            _panel.Verify(p => p.ChangeEffectEaseIn("Vignette", 1.5), Times.Once);
            _panel.Verify(p => p.ChangeEffectEaseOut("Vignette", 0.25), Times.Once);
            _panel.Verify(p => p.RevertEffectEaseIn("Vignette"), Times.Once);
            _panel.Verify(p => p.RevertEffectEaseOut("Vignette"), Times.Once);
        }

        [Fact]
        public void UpdateProperties_MatchesNamesIgnoringCase_AndIgnoresUnknownNames()
        {
            var vm = _factory.CreateDynamicEffectViewModel(Vignette());

            // Names match without regard to case, so AMOUNT sets Amount to 0.9 and makes it
            // revertible. Unknown adds no property, and Size keeps 2.0.
            vm.UpdateProperties(new[]
            {
                new DynamicProperty { Name = "AMOUNT", Value = 0.9, IsRevertible = true },
                new DynamicProperty { Name = "Unknown", Value = 7.0 }
            });

            Assert.Equal(new object[] { 0.9, 2.0 }, vm.Properties.Select(p => p.Value));
            Assert.Equal(2, vm.Properties.Count);
            Assert.True(vm.HasRevertibleProperties);
        }

        [Fact]
        public void Factory_ReturnsCachedViewModelForAnEqualDefinition()
        {
            var first = _factory.CreateDynamicEffectViewModel(Vignette());

            // Definitions that differ only in property values count as the same here: Amount 0.1
            // returns the cached view model. A different category gets a new one. Source effects
            // with the same name and category share one view model too.
            Assert.Same(first, _factory.CreateDynamicEffectViewModel(Vignette(0.1)));
            Assert.NotSame(first, _factory.CreateDynamicEffectViewModel(new PropertiesEffectDef("Vignette", "categoryOther")));
            var source = new SourceEffectDef("Vignette", "categoryVisualEffects");
            Assert.Same(_factory.CreateSourceEffectViewModel(source), _factory.CreateSourceEffectViewModel(new SourceEffectDef("Vignette", "categoryVisualEffects")));
        }

        [Fact]
        public void SourceEffects_RebuiltOnlyWhenTheListChanges_ShowingSourceNamesForMoreThanOne()
        {
            var vm = new PropertiesPanelSourceEffectsViewModel(_factory);
            SourceEffectDef Def(string name) => new SourceEffectDef(name, "categorySource");

            vm.UpdateSourceEffects(new[] { Def("Denoise") });
            // A single source effect hides its source name; with two or more, every one shows it.
            Assert.False(vm.EffectViewModels.Single().ShowSourceName);

            vm.UpdateSourceEffects(new[] { Def("Denoise"), Def("Sharpen") });
            Assert.Equal(new[] { "Denoise", "Sharpen" }, vm.EffectViewModels.Select(e => e.EffectDef.ModelName));
            Assert.All(vm.EffectViewModels, e => Assert.True(e.ShowSourceName));

            var changes = 0;
            vm.EffectViewModels.CollectionChanged += (s, e) => changes++;
            // Passing the same list again must leave the collection untouched, so no
            // CollectionChanged event fires.
            vm.UpdateSourceEffects(new[] { Def("Denoise"), Def("Sharpen") });
            Assert.Equal(0, changes);
        }
    }
}
