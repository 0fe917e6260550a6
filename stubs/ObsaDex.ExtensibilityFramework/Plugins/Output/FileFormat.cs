// Stand-in for the editor's extensibility framework (the maker's, not available): file formats an output module supports.
namespace ObsaDex.ExtensibilityFramework.Plugins.Output
{
    public enum FileFormat
    {
        Mp4
    }
}
