/*
 * Line end shapes, with None as the zero and default value.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum RemixLineEnds
    {
        None,
        Triangle,
        CustomArrow,
        Square,
        Circle,
        Bar,
        Open,
        ThickSquare
    }
}
