// Stand-in for the ObsaDex.Win32 wrapper's ShowWindow commands: the values user32's ShowWindow takes.
namespace ObsaDex.Win32
{
    public enum ShowWindowCmd
    {
        SW_RESTORE = 9
    }
}
