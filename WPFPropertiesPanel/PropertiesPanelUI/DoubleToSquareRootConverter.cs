/*
 * A value converter that shows the square root of a double and squares the value again on the way
 * back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public class DoubleToSquareRootConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws if the value is not a boxed double. For example, 9 becomes 3 and -4
            // becomes NaN.
            return Math.Sqrt((double)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Math.Pow((double)value, 2);
        }
    }
}
