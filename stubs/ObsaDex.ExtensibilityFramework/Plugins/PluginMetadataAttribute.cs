// Stand-in for the editor's extensibility framework (the maker's, not available): marks a plug-in class with its id and version.
using System;

namespace ObsaDex.ExtensibilityFramework.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginMetadataAttribute : Attribute
    {
        public PluginMetadataAttribute(string id, string version)
        {
            Id = id;
            Version = version;
        }

        public string Id { get; }

        public string Version { get; }
    }
}
