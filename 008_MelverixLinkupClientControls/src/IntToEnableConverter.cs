/*
 * A WPF value converter that turns a number into an enabled flag: values of 1 or less disable, and
 * anything else enables.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// int型转成bool
    /// </summary>
    public class IntToEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool result = true;
            int indentify = 0;
            // The value is parsed from its ToString text. Null or unparseable input skips this
            // branch and stays true, so 0 or -3 gives false, while 2 or "abc" gives true.
            if (value != null && int.TryParse(value.ToString(), out indentify) && indentify <= 1)
            {
                result = false;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool result = true;
            int indentify = 0;
            if (value != null && int.TryParse(value.ToString(), out indentify) && indentify <= 1)
            {
                result = false;
            }

            return result;
        }
    }
}
