using System.Windows.Media;

namespace Theming.Colors
{
    public static class ColorExtensions
    {
        /// <summary>
        /// The same colour with full alpha.
        /// </summary>
        public static Color AsOpaqueColor(this Color color) => Color.FromRgb(color.R, color.G, color.B);
    }
}
