using System;
using WPFCommonFiles.DataTypes;

namespace WPFPropertiesPanel.SelectionLogic
{
    /// <summary>
    /// Tracks which media tab is shown and whether the user picked it manually.
    /// </summary>
    public interface ISelectedTabManager
    {
        /// <summary>
        /// Gets the current tab type.
        /// </summary>
        MediaTabType GetCurrentTab();

        /// <summary>
        /// Sets the selected tab based on a tab that was manually clicked.
        /// </summary>
        void SetSelectedTab();
        /// <summary>
        /// This Method checks the current selection, the current time and the current tab selected and if needed update the tab accordingly.
        /// </summary>
        void UpdateSelectedTabs(InteropDependencies.PropertiesPanel.BasicEventArgs args);
        /// <summary>
        /// Sets the manually selected tab.
        /// </summary>
        /// <param name="mediaTabType">Type of the media tab.</param>
        void SetManuallySelectedTab(MediaTabType mediaTabType);
        /// <summary>
        /// Sets the manually selected tab for an effect
        /// </summary>
        void SetManuallySelectedTabForEffect(string effectCategoryName, string effectModelName);
        /// <summary>
        /// Clears the manually selected tab.
        /// </summary>
        void ResetManuallySelectedTab();
        /// <summary>
        /// TabControl SelectedIndex
        /// </summary>
        int SelectedTabIndex { get; }
        /// <summary>
        /// Raised when the selected tab changes, so listeners can follow SelectedTabIndex.
        /// </summary>
        event EventHandler<SelectedTabChangedEventArgs> SelectedTabChanged;
    }
}
