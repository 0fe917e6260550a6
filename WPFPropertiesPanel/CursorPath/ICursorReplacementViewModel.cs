/*
 * Declares the cursor image section contract. It refreshes from UI update args and exposes the tab
 * manager and timeline selection state it relies on. It also offers commands that step the
 * playhead to the previous or next image, and a command that adds or removes an image keyframe,
 * each paired with a flag saying whether the action is available.
 */
using InteropDependencies.PropertiesPanel;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel.SelectionLogic;

namespace WPFPropertiesPanel.CursorPath
{
    public interface ICursorReplacementViewModel
    {
        void UpdateUI(UpdateUIEventArgs e);

        ISelectedTabManager SelectedTabManager { get; }

        ITimelineSelectionState TimelineSelectionState { get; }

        bool CanMovePlayheadToPreviousImage { get; }
        bool CanMovePlayheadToNextImage { get; }
        ICommand PreviousCursorImageCommand { get; }
        ICommand NextCursorImageCommand { get; }
        BitmapSource CursorImageBitmap { get; }
        bool IsCursorImageSectionOpen { get; set; }
        bool IsPlayheadOverImageKeyframe { get; }
        ICommand CursorImageKeyframeAddRemovecommand { get; }
        bool CanAddOrRemoveCursorImageKeyframe { get; }
    }
}
