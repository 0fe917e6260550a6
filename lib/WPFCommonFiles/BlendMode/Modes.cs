/*
 * An enum with no named members; any value of it is a cast integer.
 */
namespace WPFCommonFiles.BlendMode
{
    public enum Modes
    {
    }
}
