/*
 * Five property categories, numbered zero to four in listed order.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum PropertyCategory
    {
        EFFECT_DEFINITION,
        PP_EFFECTORS,
        PP_CALLOUTS,
        Callout,
        ShapeFill
    }
}
