/*
 * Turns a non-empty input-status string into prompt text through the localized
 * Session_InputStatusConverter format, with the status as argument {0}; any other value becomes an
 * empty string.
 */
using Melverix.Linkup.Client.Languages;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// 输入状态到提示文本的转换器
    /// </summary>
    public class InputStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var empty = string.Empty;
            // Null and non-string values, such as a number, give an empty string rather than an
            // exception.
            if (value == null || value is string == false)
            {
                return empty;
            }
            var inputStatus = (string)value;
            if (string.IsNullOrEmpty(inputStatus))
            {
                return empty;
            }
            return string.Format(ShellLanguage.Current.Session_InputStatusConverter, inputStatus);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings work, since converting back always throws.
            throw new NotImplementedException();
        }
    }
}
