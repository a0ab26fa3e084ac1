/*
 * Turns any non-null bound value into a green brush and null into a grey one. The conversion runs
 * one way only.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace StatusConverters
{
    class StatusToBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new pair of brushes is built from fixed hex colors on each call, and only one of
            // them is returned.
            Color onColor = (Color)ColorConverter.ConvertFromString("#5CB85C");
            Color offColor = (Color)ColorConverter.ConvertFromString("#DEDEDE");
            Brush green = new SolidColorBrush(onColor);
            Brush grey = new SolidColorBrush(offColor);
            if (null != value)
            {
                return green;
            }
            else
            {
                return grey;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
