/*
 * Turns a bound value into display text for one-way bindings. Only a value whose text parses as
 * true shows the localized Yes word; everything else shows an empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// bool值转换为文字类型
    /// 如果是true，那么转换为“是”
    /// 如果是false或者无法转换，那么转换为空
    /// </summary>
    public class BoolTrueValueToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var b = false;
            // bool.TryParse ignores case, so both "true" and "True" match, while text such as "1"
            // fails and gives an empty string.
            if (bool.TryParse(value.ToString(), out b) == false)
            {
                return string.Empty;
            }

            if (b)
            {
                return ShellLanguage.Current.Yes;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
