/*
 * Tests MediaPathEditViewModel against mocks for the editor, its path-edit gate, the tab manager
 * and an edit coordinator. The editor mock hands out _pathEditGate, so every path change the view
 * model sends is verified on that gate. Edit-mode commands are delegated to the coordinator, and
 * tab changes and UpdateUI can stop or turn off editing. Values coming from the editor through
 * UpdateUI are stored without being sent back to the gate.
 */
using System;
using InteropDependencies;
using InteropDependencies.PathEdit;
using InteropDependencies.PropertiesPanel;
using Moq;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Interfaces;
using WPFCommonFiles.MediaPath;
using WPFPropertiesPanel.Effects;
using WPFPropertiesPanel.MediaPath;
using WPFPropertiesPanel.SelectionLogic;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class MediaPathEditViewModelTests
    {
        private readonly Mock<IEditorInterop> _editor = new Mock<IEditorInterop>();
        private readonly Mock<IPathEditGate> _pathEditGate = new Mock<IPathEditGate>();
        private readonly Mock<ISelectedTabManager> _tabs = new Mock<ISelectedTabManager>();
        private readonly Mock<IMediaPathEditCoordinator> _coordinator = new Mock<IMediaPathEditCoordinator>();
        private readonly MediaPathEditViewModel _vm;

        public MediaPathEditViewModelTests()
        {
            // The view model reaches the gate through GetPathEditGate. Without this setup, the
            // verifications on _pathEditGate would never see the calls.
            _editor.Setup(e => e.GetPathEditGate()).Returns(_pathEditGate.Object);
            _vm = new MediaPathEditViewModel(_editor.Object, Mock.Of<IPropertiesPanel>(), Mock.Of<ITimelineSelectionState>(),
                Mock.Of<IEffectModifier>(), _tabs.Object, _coordinator.Object);
        }

        [Fact]
        public void EditModeCommands_GoThroughTheCoordinator()
        {
            // The command's CanExecute is expected to follow the coordinator's CanChangeEditMode.
            _coordinator.Setup(c => c.CanChangeEditMode()).Returns(true);

            Assert.True(_vm.ChangeMediaPathEditModeCommand.CanExecute(null));
            _vm.ChangeMediaPathEditModeCommand.Execute(null);
            _vm.TurnOffMediaPathEditModeCommand.Execute(null);

            _coordinator.Verify(c => c.ChangeEditMode(), Times.Once);
            _coordinator.Verify(c => c.TurnOffEditMode(), Times.Once);
        }

        /// <summary>
        /// Switching to any tab other than MediaPath must stop editing exactly once. Showing
        /// MediaPath must stop nothing.
        /// </summary>
        [Theory]
        [InlineData(MediaTabType.MEDIA_TAB_TEXT, 1)]
        [InlineData(MediaTabType.MediaPath, 0)]
        public void TabChange_StopsEditingUnlessTheMediaPathTabIsShown(MediaTabType tab, int stops)
        {
            _tabs.Setup(t => t.GetCurrentTab()).Returns(tab);

            // The event args carry no tab, so the outcome depends only on what GetCurrentTab
            // returns.
            _tabs.Raise(t => t.SelectedTabChanged += null, new SelectedTabChangedEventArgs());

            _pathEditGate.Verify(g => g.StopEditingMediaPath(), Times.Exactly(stops));
        }

        [Fact]
        public void LineInterpolaterAndAutoOrient_AreSentToThePathEditGate_ExceptNone()
        {
            _vm.CurrentMediaPathLineType = PathLineType.CurvedInLinearOut;
            _vm.CurrentMediaPathInterpolaterType = PathInterpolaterType.EaseIn;
            _vm.AutoOrient = true;
            // The line type None must never be forwarded to the gate. The earlier three values are
            // each sent once.
            _vm.CurrentMediaPathLineType = PathLineType.None;
            _vm.AutoOrient = null;

            _pathEditGate.Verify(g => g.SetMediaPathLineType(PathLineType.CurvedInLinearOut), Times.Once);
            _pathEditGate.Verify(g => g.SetMediaPathPointInterpolaterType(PathInterpolaterType.EaseIn), Times.Once);
            _pathEditGate.Verify(g => g.SetAutoOrient(true), Times.Once);
            _pathEditGate.Verify(g => g.SetMediaPathLineType(PathLineType.None), Times.Never);
        }

        [Fact]
        public void UpdateUI_MirrorsEditorState_WithoutSendingItBack()
        {
            // With editing allowed and the gate reporting media in path-edit mode, the view model
            // is expected to enter the finish-edit state.
            _pathEditGate.Setup(g => g.IsAnySelectedMediaInMediaPathEditingMode()).Returns(true);

            _vm.UpdateUI(new UpdateUIEventArgs
            {
                BaseArgs = new BasicEventArgs { AllowMediaPathEditing = true },
                MediaPathArgs = new MediaPathEventArgs { PathLineType = PathLineType.LinearInCurvedOut, PathInterpolaterType = PathInterpolaterType.EaseOut, IsAnyMediaPathPointSelected = true, AutoOrient = false }
            });

            Assert.Equal(PathLineType.LinearInCurvedOut, _vm.CurrentMediaPathLineType);
            Assert.Equal(PathInterpolaterType.EaseOut, _vm.CurrentMediaPathInterpolaterType);
            Assert.True(_vm.IsAnyMediaPathPointSelected);
            Assert.False(_vm.AutoOrient);
            Assert.True(_vm.IsFinishEditState);
            // Mirroring the editor's values through the setters must not call the gate, so
            // applying editor state produces no new edits.
            _pathEditGate.Verify(g => g.SetMediaPathLineType(It.IsAny<PathLineType>()), Times.Never);
            _pathEditGate.Verify(g => g.SetAutoOrient(It.IsAny<bool>()), Times.Never);

            // Once editing is no longer allowed, the finish-edit state clears and the coordinator
            // is told to turn off edit mode once. MediaPathArgs is left unset here.
            _vm.UpdateUI(new UpdateUIEventArgs { BaseArgs = new BasicEventArgs { AllowMediaPathEditing = false } });
            Assert.False(_vm.IsFinishEditState);
            _coordinator.Verify(c => c.TurnOffEditMode(), Times.Once);
        }

        [Fact]
        public void InterpolaterChoices_HaveDisplayNames_AndNoneHasNone()
        {
            // Every listed choice needs a non-empty display name. An item built for None has an
            // empty name, so this check passes only if None is not among the listed items.
            Assert.All(_vm.InterpolaterTypeItems, item => Assert.False(string.IsNullOrEmpty(item.DisplayName)));
            Assert.Equal(string.Empty, new WPFPropertiesPanel.PathEdit.PathInterpolaterTypeItem(PathInterpolaterType.None).DisplayName);
        }
    }
}
