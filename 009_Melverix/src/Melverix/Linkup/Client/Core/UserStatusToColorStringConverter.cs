/*
 * WPF value converter mapping a staff online status to an ARGB hex colour string for bindings;
 * Idle, Busy and Leave each get their own colour, and anything else yields opaque white.
 */
using Melverix.Linkup.Infrastructure;
using System;
using System.Drawing;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Core
{
    public class UserStatusToColorStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or a value of another type falls back to opaque white instead of throwing.
            if (value == null || !(value is EnumStaffOnlineStatus))
            {
                return "#FFFFFFFF";
            }

            EnumStaffOnlineStatus status = (EnumStaffOnlineStatus)value;
            ColorConverter converter = new ColorConverter();
            switch (status)
            {
                case EnumStaffOnlineStatus.Idle:
                    return "#FF4B9DD7";
                case EnumStaffOnlineStatus.Busy:
                    return "#FFF01F4B";
                case EnumStaffOnlineStatus.Leave:
                    return "#FFFFF101";
                // Statuses without their own colour, such as Talking, land here and show white.
                default:
                    return "#FFFFFFFF";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
