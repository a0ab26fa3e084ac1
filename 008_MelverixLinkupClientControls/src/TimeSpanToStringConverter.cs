/*
 * Formats a TimeSpan as short elapsed-time text for one-way WPF bindings, yielding an empty string
 * for null, non-TimeSpan, zero or negative values.
 */
using System;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// TimeSpan 转 string 的转换器
    /// </summary>
    public class TimeSpanToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = string.Empty;
            // The as cast gives null for any value that is not a boxed TimeSpan, which leaves the
            // result empty.
            TimeSpan? timeSpan = value as TimeSpan?;
            if (timeSpan != null)
            {
                // Anything of 60 minutes or more returns the fixed text "XHour".
                if (timeSpan.Value.TotalMinutes >= 60)
                {
                    result = "XHour";
                }
                else if (timeSpan.Value.TotalMinutes >= 1)
                {
                    // Minutes and seconds are not zero-padded, so 1 min 5 s becomes "1:5".
                    result = string.Format("{0}:{1}", timeSpan.Value.Minutes, timeSpan.Value.Seconds);
                }
                else if (timeSpan.Value.TotalSeconds > 0)
                {
                    // Only the whole-seconds component is shown, so 0.5 s gives "0s" and 45.7 s
                    // gives "45s".
                    result = string.Format("{0}s", timeSpan.Value.Seconds);
                }
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
