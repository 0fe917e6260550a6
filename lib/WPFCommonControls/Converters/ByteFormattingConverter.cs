/*
 * Turns a byte count into a size string by dividing by 1024 per unit step; conversion back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WPFCommonControls.Converters
{
    /// <summary>
    /// Formats a byte count as a readable size, e.g. 1536 as "1.5 KB".
    /// </summary>
    public class ByteFormattingConverter : IValueConverter
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value converts to 0 and gives "0 B".
            double size = System.Convert.ToDouble(value, culture);
            int unit = 0;
            // Stops at TB, so 1024 to the fifth power bytes reads as "1024 TB" instead of indexing
            // past the array.
            while (size >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            // Bytes show no decimals and larger units show at most one, e.g. 1048576 gives "1 MB".
            return string.Format(culture, unit == 0 ? "{0:0} {1}" : "{0:0.#} {1}", size, Units[unit]);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
