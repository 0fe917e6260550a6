/*
 * Opens the online help page for a given HelpTopics value.
 */
namespace InteropDependencies.ExternalWebAccess
{
    public interface IUrlLauncherGate
    {
        void LaunchOnlineHelp(HelpTopics topic);
    }
}
