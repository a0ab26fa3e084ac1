/*
 * Turns a total page count into a flag that is true for any nonzero integer, negative ones
 * included, and false for null, unparseable text or zero.
 */
using Melverix.Linkup.Client.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Controls.ViewModel
{
    /// <summary>
    /// 分页总数量不为零时返回 true 的转换器
    /// </summary>
    class TotalPageToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int totalPage = 0;
            // Parsing goes through ToString, so a string such as "3" counts the same as the
            // integer 3.
            if (value == null || !int.TryParse(value.ToString(), out totalPage))
            {
                return false;
            }

            if (totalPage == 0)//分页总数量为零直接返回false
            {
                return false;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

    }
}
