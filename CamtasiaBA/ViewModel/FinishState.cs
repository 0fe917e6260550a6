/*
 * Enumerates five finish states; Install is explicitly zero, and the rest follow in order.
 */
namespace CamtasiaBA.ViewModel
{
    public enum FinishState
    {
        Install = 0,
        Modify,
        Repair,
        Uninstall,
        Cancel,
    }
}
