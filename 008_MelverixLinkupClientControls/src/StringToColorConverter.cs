/*
 * Converts color strings to WPF Color values for bindings and back, treating null or empty input
 * as transparent.
 */
namespace Melverix.Linkup.Client.Controls;
using System;
using System.Windows.Data;
using System.Windows.Media;

public class StringToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is null)
        {
            return Colors.Transparent;
        }
        string color = value.ToString()!;
        if (color == string.Empty)
        {
            return Colors.Transparent;
        }
        // Accepts names such as "Red" or hex such as "#FF0000"; other text makes ConvertFromString
        // throw.
        return (Color)ColorConverter.ConvertFromString(color);
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is null)
            return string.Empty;
        // Color.ToString gives "#AARRGGBB", so red becomes "#FFFF0000".
        if (value is Color)
            return ((Color)value).ToString();
        return string.Empty;
    }
}
