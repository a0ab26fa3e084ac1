/*
 * Three one-way converters treat a bound value as a boolean, giving either a Visibility or the
 * negated bool. Any input that is null or not a bool falls back to a fixed result rather than
 * failing. Each ConvertBack throws NotImplementedException, so these suit only bindings that never
 * write back to the source.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// 当绑定的值为bool类型的False，则返回Visibility.Collapsed，否则返回Visibility.Visible
    /// <para>绑定这个converter后，通常来控制相关控件的Visibility属性</para>
    /// </summary>
    public class BooleanToVisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility vcb = Visibility.Collapsed;
            // Only an actual false collapses; null, a non-bool or true all give Visible.
            if (value == null || value is not Boolean || ((Boolean)value) == true)
            {
                return Visibility.Visible;
            }
            return vcb;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, so a TwoWay binding fails as soon as the target pushes a value back.
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 当绑定的值为bool类型的True，则返回Visibility.Collapsed，否则返回Visibility.Visible
    /// </summary>
    public class BooleanFalseToVisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility vcb = Visibility.Collapsed;

            // The mirror of BooleanToVisConverter: only an actual true collapses, and null or a
            // non-bool stays Visible.
            if (value == null || value is not Boolean || ((Boolean)value) == false)
            {
                return Visibility.Visible;
            }
            return vcb;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 当绑定的值为bool类型的True时返回False，否则返回True
    /// </summary>
    public class BooleanReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-bool input gives false, not true, so a missing value does not turn into
            // an enabled state.
            if (value == null || value is not bool)
            {
                return false;
            }

            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
