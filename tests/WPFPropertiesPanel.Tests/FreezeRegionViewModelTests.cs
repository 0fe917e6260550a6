/*
 * Checks how FreezeRegionViewModel turns property edits into calls on a mocked IPropertiesPanel,
 * and how it takes state back without sending it. Every test uses the view model built in the
 * constructor. Its setter provider returns _setter for the effect-definition category, so each
 * verified panel call expects that exact setter instance. Edits go out as double or int property
 * changes. Indeterminate and revertable updates change only view-model state. Revert, ease and
 * live-preview calls are checked against the reverter and the panel.
 */
using System;
using System.Collections.Generic;
using InteropDependencies.Project;
using InteropDependencies.PropertiesPanel;
using Moq;
using Theming.Colors;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel.Effects;
using WPFPropertiesPanel.FreezeRegion;
using WPFPropertiesPanel.Presets;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class FreezeRegionViewModelTests
    {
        private readonly Mock<IPropertiesPanel> _panel = new Mock<IPropertiesPanel>();
        private readonly Mock<IPropertyReverter> _reverter = new Mock<IPropertyReverter>();
        /// <summary>
        /// Every Verify compares this instance by reference, so it must be the same object the
        /// setter provider returns.
        /// </summary>
        private readonly IPropertySetter _setter = Mock.Of<IPropertySetter>();
        private readonly FreezeRegionViewModel _vm;

        public FreezeRegionViewModelTests()
        {
            var setterProvider = new Mock<IGetPropertySetterProvider>();
            // Only EFFECT_DEFINITION is set up, so a request for any other category would not
            // yield _setter and the verifications would not match.
            setterProvider.Setup(p => p.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION)).Returns(_setter);
            _vm = new FreezeRegionViewModel(Mock.Of<IEffectModifier>(), Mock.Of<ITimelineSelectionState>(), Mock.Of<IControlCommandCombiner>(),
                Mock.Of<IPresetableEffectViewModel>(), Mock.Of<IThemeColorPaletteFactory>(), _reverter.Object, _panel.Object, setterProvider.Object);
        }

        /// <summary>
        /// Each row pairs a UI edit with the property type and value the panel must receive.
        /// Percent values become fractions (75 -&gt; 0.75, 20 -&gt; 0.2), degrees become radians
        /// (90 -&gt; pi/2), and the corner radius passes through unchanged as 12.0.
        /// </summary>
        public static IEnumerable<object[]> DoubleEdits => new[]
        {
            new object[] { (Action<FreezeRegionViewModel>)(vm => vm.Opacity = 75), PropertyType.Opacity, 0.75 },
            new object[] { (Action<FreezeRegionViewModel>)(vm => vm.Blend = 20), PropertyType.Feather, 0.2 },
            new object[] { (Action<FreezeRegionViewModel>)(vm => vm.Rotation = 90), PropertyType.Rotation, Math.PI / 2 },
            new object[] { (Action<FreezeRegionViewModel>)(vm => vm.CornerRadius = 12), PropertyType.RoundedCornerRadius, 12.0 },
        };

        [Theory]
        [MemberData(nameof(DoubleEdits))]
        public void DoubleEdit_IsSentConvertedToTheEffectsUnit(Action<FreezeRegionViewModel> edit, PropertyType type, double expected)
        {
            edit(_vm);

            // The 1e-12 tolerance absorbs floating-point rounding in conversions such as 90 * pi /
            // 180. Times.Once also fails if the same edit is sent twice.
            _panel.Verify(p => p.ChangeEffectDoublePropertyValue(type, It.Is<double>(v => Math.Abs(v - expected) < 1e-12), _setter), Times.Once);
        }

        [Fact]
        public void ShapeInvertAndFreezeEndFrame_AreSentAsInts()
        {
            _vm.Shape = Shapes.Rectangle;
            _vm.Invert = true;
            _vm.FreezeEndFrame = true;
            // Setting Invert back to false must send its own message with 0, so each bool change
            // is sent separately (true -> 1, false -> 0).
            _vm.Invert = false;

            _panel.Verify(p => p.ChangeEffectIntPropertyValue(PropertyType.Shape, (int)Shapes.Rectangle, _setter), Times.Once);
            _panel.Verify(p => p.ChangeEffectIntPropertyValue(PropertyType.Invert, 1, _setter), Times.Once);
            // FreezeEndFrame is sent under the FreezeBehavior property type.
            _panel.Verify(p => p.ChangeEffectIntPropertyValue(PropertyType.FreezeBehavior, 1, _setter), Times.Once);
            _panel.Verify(p => p.ChangeEffectIntPropertyValue(PropertyType.Invert, 0, _setter), Times.Once);
            // With the shape set to Rectangle, the corner radius is expected to be editable.
            Assert.True(_vm.CanChangeCornerRadius);
        }

        [Fact]
        public void IndeterminateRefresh_ClearsShapeInvertAndFreezeEndFrame_WithoutSendingAnything()
        {
            _vm.Shape = Shapes.Oval;
            _vm.Invert = true;
            _vm.FreezeEndFrame = false;
            // Clearing the recorded calls makes VerifyNoOtherCalls below see only what the
            // indeterminate refresh does, not the setup edits above.
            _panel.Invocations.Clear();
            var raised = new List<string>();
            _vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            // Marking these three types indeterminate must reset Shape to Shapes.None and the two
            // nullable bools to null, and raise PropertyChanged for each.
            _vm.UpdateIndeterminateProperties(new[] { PropertyType.Shape, PropertyType.Invert, PropertyType.FreezeBehavior });

            Assert.Equal(Shapes.None, _vm.Shape);
            Assert.Null(_vm.Invert);
            Assert.Null(_vm.FreezeEndFrame);
            // Assert.Subset allows other notifications as well, as long as these three names are
            // among them.
            Assert.Subset(new HashSet<string>(raised), new HashSet<string> { "Shape", "Invert", "FreezeEndFrame" });
            _panel.VerifyNoOtherCalls();
        }

        [Fact]
        public void RevertAllEaseAndLivePreview_GoToTheirTargets()
        {
            _vm.RevertAllCommand.Execute(null);
            // Ease-in arriving through UpdateEaseInOutProperties is stored but must never be
            // echoed to the panel. Setting EaseOut directly must be sent. Both paths leave the
            // value revertable.
            _vm.UpdateEaseInOutProperties(new EaseInOutEventArgs { FreezeRegionEaseIn = 0.5 });
            _vm.EaseOut = 0.25;
            _vm.IsLivePreviewActive = true;
            // The preview shape is expected as one Shape int-property change, and ForceUIUpdate is
            // expected exactly once across the preview and sync calls.
            _vm.RunLivePreview(Shapes.Rectangle);
            _vm.SyncLiveProperties();

            // Revert-all targets the whole effect by its name rather than reverting single
            // properties.
            _reverter.Verify(r => r.RevertEffect("FreezeRegion"), Times.Once);
            _panel.Verify(p => p.ChangeEffectEaseIn("FreezeRegion", It.IsAny<double>()), Times.Never);
            _panel.Verify(p => p.ChangeEffectEaseOut("FreezeRegion", 0.25), Times.Once);
            _panel.Verify(p => p.ChangeEffectIntPropertyValue(PropertyType.Shape, (int)Shapes.Rectangle, _setter), Times.Once);
            _panel.Verify(p => p.ForceUIUpdate(), Times.Once);
            Assert.True(_vm.IsEaseInRevertable);
            Assert.True(_vm.IsEaseOutRevertable);
        }

        [Fact]
        public void RevertableFlags_FollowTheEffectsPropertyTypes()
        {
            // Feather is the property type behind Blend and FreezeBehavior is the one behind
            // FreezeEndFrame. Opacity is not listed, so it stays non-revertable.
            _vm.UpdateRevertableProperties(new[] { PropertyType.Feather, PropertyType.FreezeBehavior });

            Assert.True(_vm.IsBlendRevertable);
            Assert.True(_vm.IsFreezeEndFrameRevertable);
            Assert.False(_vm.IsOpacityRevertable);
        }
    }
}
