/*
 * A value converter that shows the bound string, or the converter parameter when the value is
 * null, empty or not a string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    [ValueConversion(typeof(object), typeof(string))]
    public class EmptyStringFallbackToResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var thisString = value as string;
            // If the parameter is not a string, the result is null. For example, "" with the
            // parameter "None" gives "None".
            return string.IsNullOrEmpty(thisString) ? parameter as string : thisString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Nothing is converted back, and null is always returned.
            return null;
        }
    }
}
