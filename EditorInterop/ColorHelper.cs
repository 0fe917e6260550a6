/*
 * Converts colours between WPF Color bytes (0–255) and double components (0–1) in both directions,
 * filling native ColorRGBA structs through a pointer.
 */
using System;
using System.Windows.Media;
using SOLVOFENTypes;

namespace EditorInterop
{
public class ColorHelper
{
    public static unsafe ColorRGBA* SystemColorToSOLVOFENColorRGBA(ColorRGBA* solvofenColorOut, Color color)
    {
      // Each byte is scaled to 0–1, e.g. 255 gives 1.0 and 128 gives about 0.502.
      double red = color.R / 255.0;
      double green = color.G / 255.0;
      double blue = color.B / 255.0;
      double alpha = color.A / 255.0;
      Module1.SetColorRgba(solvofenColorOut, red, green, blue, alpha);
      // Returns the same pointer it was given, so the call can be used inline as an argument.
      return solvofenColorOut;
    }

    public static Color RGBDoubleToSystemColor(double r, double g, double b)
    {
      // Scaled values are rounded half-to-even, then masked to the low 8 bits, so out-of-range
      // input wraps: 0.5 gives 127.5 and then 128, while 1.2 gives 306 and 306 & 255 = 50.
      byte red = (byte)(byte.MaxValue & (uint)(int)Math.Round(r * 255.0));
      byte green = (byte)(byte.MaxValue & (uint)(int)Math.Round(g * 255.0));
      byte blue = (byte)(byte.MaxValue & (uint)(int)Math.Round(b * 255.0));
      // Alpha is always 255, so the result is fully opaque.
      byte alpha = (byte)(byte.MaxValue & (uint)(int)Math.Round(255.0));
      return Color.FromArgb(alpha, red, green, blue);
    }

    public static Color ARGBDoubleToSystemColor(double a, double r, double g, double b)
    {
      byte red = (byte)(byte.MaxValue & (uint)(int)Math.Round(r * 255.0));
      byte green = (byte)(byte.MaxValue & (uint)(int)Math.Round(g * 255.0));
      byte blue = (byte)(byte.MaxValue & (uint)(int)Math.Round(b * 255.0));
      byte alpha = (byte)(byte.MaxValue & (uint)(int)Math.Round(a * 255.0));
      return Color.FromArgb(alpha, red, green, blue);
    }
}
}
