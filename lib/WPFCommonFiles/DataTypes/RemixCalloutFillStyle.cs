/*
 * Fill styles; CalloutConverter writes them lower-case and reads unknown strings as Solid.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum RemixCalloutFillStyle
    {
        Solid,
        Gradient
    }
}
