/*
 * An enum whose only value is None.
 */
namespace WPFCommonControls
{
    public enum Direction
    {
        None
    }
}
