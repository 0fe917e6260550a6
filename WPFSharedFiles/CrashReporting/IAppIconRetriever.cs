/*
 * Gives the application icon as a bitmap for crash reporting.
 */
using System.Drawing;

namespace WPFSharedFiles.CrashReporting
{
    public interface IAppIconRetriever
    {
        Bitmap AppIcon { get; }
    }
}
