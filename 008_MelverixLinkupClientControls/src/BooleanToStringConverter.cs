/*
 * Turns a bound true into the string "true" and anything else into an empty string, and
 * ConvertBack always returns true whatever the input.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Controls
{
    public class BooleanToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            // False, null and non-bool values all fall through to string.Empty.
            if (value != null && value is Boolean && ((Boolean)value) == true)
            {
                result = "true";
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true;
        }
    }
}
