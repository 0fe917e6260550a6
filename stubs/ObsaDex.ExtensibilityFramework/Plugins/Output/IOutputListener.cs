// Stand-in for the editor's extensibility framework (the maker's, not available): receives an output module's progress.
namespace ObsaDex.ExtensibilityFramework.Plugins.Output
{
    public interface IOutputListener
    {
    }
}
