// Stand-in for the editor's extensibility framework (the maker's, not available): the import module base class;
// the host runs an import with a destination folder and receives the paths of the imported files.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObsaDex.ExtensibilityFramework.Plugins.Import
{
    public abstract class ObsaDexImport : IFeatureModule
    {
        protected ObsaDexImport(ObsaDexPlugin plugin, IAppContextProvider appContextProvider, string moduleId)
        {
        }

        public abstract Task<IEnumerable<string>> ImportAsync(string destinationFolder);
    }
}
