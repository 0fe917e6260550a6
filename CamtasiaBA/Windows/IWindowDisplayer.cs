/*
 * Declares one contract for showing a restart window and returning a bool result.
 */
namespace CamtasiaBA.Windows
{
    public interface IWindowDisplayer
    {
        bool ShowRestartWindow();
    }
}
