/*
 * Five callout styles; Mixed is the last, with value four.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum CalloutStyle
    {
        Basic,
        Urban,
        Bold,
        Abstract,
        Mixed
    }
}
