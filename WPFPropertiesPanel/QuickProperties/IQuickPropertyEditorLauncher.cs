namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// Provides the contract for an object to launch a modal dialog for editing Quick Properties.
    /// </summary>
    public interface IQuickPropertyEditorLauncher
    {
        /// <summary>
        /// Executes the launch of the Quick Property editor dialog.
        /// </summary>
        void Launch();
    }
}
