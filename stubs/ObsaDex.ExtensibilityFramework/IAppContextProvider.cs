// Stand-in for the editor's extensibility framework (the maker's, not available): what the host application hands to a plug-in.
namespace ObsaDex.ExtensibilityFramework
{
    public interface IAppContextProvider
    {
    }
}
