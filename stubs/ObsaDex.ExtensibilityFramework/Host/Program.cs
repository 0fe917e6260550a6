// Stand-in for the editor as plug-in host (the native editor is not available): loads a plug-in assembly the way the
// editor would, creates the plug-in, lists its modules and runs its import module.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ObsaDex.ExtensibilityFramework.Plugins;
using ObsaDex.ExtensibilityFramework.Plugins.Import;

namespace ObsaDex.ExtensibilityFramework.Host
{
    public static class Program
    {
        private sealed class AppContextProvider : IAppContextProvider
        {
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: ObsaDex.ExtensibilityFramework.exe <plugin.dll> [import folder]");
                return 2;
            }
            string importFolder = Path.GetFullPath(args.Length > 1 ? args[1] : "Imported");

            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            Type pluginType = types.Single(t => t.IsDefined(typeof(PluginMetadataAttribute)) && typeof(ObsaDexPlugin).IsAssignableFrom(t));
            var metadata = pluginType.GetCustomAttribute<PluginMetadataAttribute>();
            var plugin = (ObsaDexPlugin)Activator.CreateInstance(pluginType);
            Console.WriteLine($"Plug-in {plugin.Name} {metadata.Id} version {metadata.Version}");
            Console.WriteLine($"Icon {plugin.PluginIcon.Width}x{plugin.PluginIcon.Height}");

            var modules = plugin.Load(new AppContextProvider()).ToList();
            foreach (IFeatureModule module in modules)
            {
                Console.WriteLine("Module " + module.GetType().FullName);
            }

            foreach (ObsaDexImport import in modules.OfType<ObsaDexImport>())
            {
                Console.WriteLine($"Running import {import.GetType().FullName} into {importFolder}");
                Directory.CreateDirectory(importFolder);
                try
                {
                    foreach (string file in import.ImportAsync(importFolder).GetAwaiter().GetResult())
                    {
                        Console.WriteLine("Imported " + file);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Import stopped: {ex.GetType().Name}: {ex.Message}");
                    return 1;
                }
            }
            return 0;
        }
    }
}
