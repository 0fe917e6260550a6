/*
 * Tells whether the deployment settings allow crash reporting.
 */
namespace WPFSharedFiles.DeploymentTool
{
    public interface IDeploymentSwitchProvider
    {
        bool IsCrashReportingAllowed();
    }
}
