/*
 * A WPF converter that yields true when the bound language equals the binding's
 * ConverterParameter, and writes that parameter back only when the bool becomes true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 转为布尔值，表示当前是否绑定到了语言
    /// </summary>
    public class EnumLanguageToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives null rather than false.
            return value?.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning Binding.DoNothing for false leaves the source as it is, so clearing one
            // option does not overwrite the language.
            return value?.Equals(true) == true ? parameter : Binding.DoNothing;
        }
    }
}
