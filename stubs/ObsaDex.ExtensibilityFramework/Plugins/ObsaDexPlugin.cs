// Stand-in for the editor's extensibility framework (the maker's, not available): the plug-in base class the host loads.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace ObsaDex.ExtensibilityFramework.Plugins
{
    public abstract class ObsaDexPlugin
    {
        public abstract string Name { get; }

        public abstract Icon PluginIcon { get; }

        protected IAppContextProvider ContextProvider { get; private set; }

        protected abstract IEnumerable<IFeatureModule> CreateModules(string moduleId);

        public IEnumerable<IFeatureModule> Load(IAppContextProvider contextProvider)
        {
            ContextProvider = contextProvider;
            return CreateModules(GetType().GetCustomAttribute<PluginMetadataAttribute>().Id);
        }
    }
}
