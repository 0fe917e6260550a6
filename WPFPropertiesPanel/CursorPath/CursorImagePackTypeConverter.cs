/*
 * Turns a CursorImagePackType value into its localized label for WPF bindings. Input that is not
 * that enum gives an empty string rather than an error, and converting back is not supported.
 */
using System;
using WPFElementsRes.Properties;

namespace WPFPropertiesPanel.CursorPath
{
    public enum CursorImagePackType
    {
        Recorded
    }

    public class CursorImagePackTypeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The type test fails for null and for any boxed value of another type, including a
            // plain integer, so those inputs show as blank text.
            if (!(value is CursorImagePackType))
            {
                return string.Empty;
            }

            CursorImagePackType cursorImagePackType = (CursorImagePackType)value;

            string converted;

            switch (cursorImagePackType)
            {
                case CursorImagePackType.Recorded:
                {
                    converted = Resources.IDS_Cursor_Image_Type_Recorded;
                    break;
                }

                // This catches enum values with no case above, such as an integer cast to the
                // enum, and gives them an empty label.
                default:
                {
                    converted = string.Empty;
                    break;
                }
            }

            return converted;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
