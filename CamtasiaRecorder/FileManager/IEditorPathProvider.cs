using EditionConstantsCS;

namespace CamtasiaRecorder.FileManager
{
    /// <summary>
    /// This is a workaround for registry infor not being available in the
    /// recorder core.
    /// </summary>
    public interface IEditorPathProvider
    {
        /// <summary>
        /// Callers pass in the key to read, so this interface does not pick the registry location
        /// itself.
        /// </summary>
        string EditorExePath(IRegistryKey registryKey);
    }
}
