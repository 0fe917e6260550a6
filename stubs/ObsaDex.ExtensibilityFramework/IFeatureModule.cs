// Stand-in for the editor's extensibility framework (the maker's, not available): a module a plug-in creates.
namespace ObsaDex.ExtensibilityFramework
{
    public interface IFeatureModule
    {
    }
}
