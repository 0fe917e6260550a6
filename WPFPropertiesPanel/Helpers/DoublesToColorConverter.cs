using System;
using System.Windows.Media;

namespace WPFPropertiesPanel.Helpers
{
    /// <summary>
    /// Builds a colour from the editor's components, each a fraction from 0 to 1.
    /// </summary>
    public static class DoublesToColorConverter
    {
        public static Color FromARGB(double a, double r, double g, double b)
        {
            return Color.FromArgb(ToByte(a), ToByte(r), ToByte(g), ToByte(b));
        }

        public static Color FromRGB(double r, double g, double b)
        {
            return Color.FromRgb(ToByte(r), ToByte(g), ToByte(b));
        }

        private static byte ToByte(double component)
        {
            return (byte)Math.Round(component * 255);
        }
    }
}
