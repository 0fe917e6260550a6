/*
 * Plugin entry point named Zoom. It loads its icon from an embedded resource and, for a given
 * module ID, creates one output module and one import module sharing the same plugin and context
 * provider.
 */
using System.Reflection;
using System.Collections.Generic;

using ObsaDex.ExtensibilityFramework;
using ObsaDex.ExtensibilityFramework.Plugins;

using System.Drawing;
using System.IO;
using Zoom.Import;

namespace Zoom
{
    [PluginMetadata("{6E6C4775-267C-4656-A71C-01F7AD07F1FC}", "4.6")]
    public sealed class ZoomPlugin : ObsaDexPlugin
    {
        public override string Name
        {
            get { return "Zoom"; }
        }

        public override Icon PluginIcon
        {
            get
            {
                // The resource name is the class's namespace followed by ".Zoom.ico".
                using (Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(ZoomPlugin).Namespace + @".Zoom.ico"))
                {
                    return new Icon(iconStream);
                }
            }
        }

        protected override IEnumerable<IFeatureModule> CreateModules(string moduleId)
        {
            ZoomOutput output = new ZoomOutput(this, ContextProvider, moduleId);
            ZoomImport import = new ZoomImport(this, ContextProvider, moduleId);
            return new IFeatureModule[] { output, import };
        }
    }
}
