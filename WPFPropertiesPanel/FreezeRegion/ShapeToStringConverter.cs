/*
 * Turns a Shapes value into localized display text. Rectangle and Oval map to resource strings,
 * and anything else, including None, null or a non-Shapes value, yields an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WPFElementsRes.Properties;

namespace WPFPropertiesPanel.FreezeRegion
{
    public class ShapeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Shapes shape)
            {
                switch (shape)
                {
                    case Shapes.Rectangle:
                        return Resources.IDS_FreezeRegion_Shape_Rectangle;
                    case Shapes.Oval:
                        return Resources.IDS_FreezeRegion_Shape_Oval;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion is one-way only, so a two-way binding that writes back through this
            // converter throws.
            throw new NotSupportedException();
        }
    }
}
