/*
 * Stroke styles; CalloutConverter parses them ignoring case and falls back to Solid, the zero
 * value.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum RemixCalloutStrokeStyle
    {
        Solid,
        Dotted,
        Dash,
        LongDash,
        DashDash,
        LineSolid,
        LineDashed,
        LineDotted,
        LineThickDash,
        LineParallel
    }
}
