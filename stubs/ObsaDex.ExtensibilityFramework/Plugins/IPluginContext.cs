// Stand-in for the editor's extensibility framework (the maker's, not available): a plug-in's context.
namespace ObsaDex.ExtensibilityFramework.Plugins
{
    public interface IPluginContext
    {
    }
}
