/*
 * An interface with no members; it requires nothing of implementers.
 */
namespace Theming.Colors
{
    public interface IThemeColorPaletteFactory
    {
    }
}
