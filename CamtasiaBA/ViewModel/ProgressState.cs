/*
 * Lists ten progress stages numbered from zero in declared order, so reordering members changes
 * their underlying values.
 */
namespace CamtasiaBA.ViewModel
{
    public enum ProgressState
    {
        Prepare,
        DownloadDotNet,
        InstallDotNet,
        InstallWebView2,
        InstallMSVCRedist,
        InstallCamtasia,
        Modify,
        Repair,
        Uninstall,
        Cancel,
    }
}
