namespace CamtasiaRecorder.FileManager
{
    /// <summary>
    /// This is a workaround for registry info not being available in the
    /// recorder core.
    /// </summary>
    public interface IEditorLauncher
    {
        /// <summary>
        /// How the editor executable is found is left to the implementation.
        /// </summary>
        void LaunchEditor(string filePath);
    }
}
