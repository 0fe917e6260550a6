/*
 * Bundles a query string with the folder view model it applies to, so both can be passed as one
 * object.
 */
using System.Runtime.CompilerServices;

namespace EditorInterop
{
    public class LoadChildrenInfo
    {

        public string m_query;

        public FileSystemUI.ViewModels.FileSystemFolderViewModel m_folder;

        // Constructors

        public LoadChildrenInfo(string query, FileSystemUI.ViewModels.FileSystemFolderViewModel folder)
        {
            this.m_query = query;
            this.m_folder = folder;
        }
    }
}
