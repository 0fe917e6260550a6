/*
 * The topics IUrlLauncherGate.LaunchOnlineHelp can open; only one is defined.
 */
namespace InteropDependencies.ExternalWebAccess
{
    public enum HelpTopics
    {
        Audiate
    }
}
