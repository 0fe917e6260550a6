
namespace WPFPropertiesPanel.CursorPath
{
    /// <summary>
    /// Interface to write unit test.
    /// Displaying dialogs are dependent on a static dll.
    /// The static behavior and static enum cause an error when unit testing as they are not initialized. 
    /// </summary>
    public interface ICursorImageDialogDisplayer
    {
        /// <summary>
        /// Returns the user's choice from the delete confirmation.
        /// </summary>
        bool ShowDeleteCursorImageConfirmation();
        /// <summary>
        /// Shows the path of the file that could not be imported.
        /// </summary>
        void ShowFailedToImportCursorDialog(string filepath);
    }
}
