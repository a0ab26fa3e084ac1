/*
 * Maps a width value to a Visibility so an element is hidden when the space it measures is too
 * small. Convert collapses below 95 and otherwise shows; ConvertBack uses its own threshold of 75
 * and its own default.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// 根据ActualWidth的大小，反实际可用空间是否显示，超过指定大小值则显示，否则隐藏
    /// </summary>
    public class ActualWidthToVisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Visible;
            double width = 0;

            // A null width keeps the element visible rather than hiding it.
            if (value == null)
                return visibility;

            // The value is parsed from its string form, so any type whose ToString gives a number
            // works; unparsable input stays Visible.
            if (double.TryParse(value.ToString(), out width))
            {
                //控件到按钮的值距离小于95时,则隐藏控件所在的按钮
                if (width < 95)
                {
                    visibility = Visibility.Collapsed;
                }
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike Convert, the default here is Collapsed. For example, a width of 80 gives
            // Collapsed from Convert but Visible from ConvertBack, since 80 > 75.
            Visibility visibility = Visibility.Collapsed;
            double width = 0;

            if (value == null)
                return visibility;

            if (double.TryParse(value.ToString(), out width))
            {
                if (width > 75)
                {
                    visibility = Visibility.Visible;
                }
            }

            return visibility;
        }
    }
}
