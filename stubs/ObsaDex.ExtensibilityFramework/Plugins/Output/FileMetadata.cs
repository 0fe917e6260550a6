// Stand-in for the editor's extensibility framework (the maker's, not available): a file handed to an output module.
namespace ObsaDex.ExtensibilityFramework.Plugins.Output
{
    public class FileMetadata
    {
    }
}
