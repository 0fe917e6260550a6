/*
 * Lets the user pick a folder, starting from a given root directory.
 */
namespace CamtasiaRecorder.Options
{
    public interface IOptionsDialogFolderSelector
    {
        string BrowseFolder(string rootDirectory);
    }
}
