/*
 * Maps a customer device type to its icon for WPF binding. Mobile and PC each get a bitmap from
 * the relative /Resource/Images/ folder. Null, values that are not that enum, and any other device
 * type all yield null, so the bound image stays empty. The conversion runs one way only.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DeviceIconConverters
{
    using Melverix.Linkup.Infrastructure;

    class DeviceTypeIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (null == value)
            {
                return null;
            }
            if (!(value is EnumCustomerDeviceType))
            {
                return null;
            }
            // Stays empty for enum values that have no icon, and the check below turns that into a
            // null result.
            string uriStr = string.Empty;
            switch ((EnumCustomerDeviceType)value)
            {
                case EnumCustomerDeviceType.Mobile:
                    uriStr = "device_mobile.png";
                    break;
                case EnumCustomerDeviceType.PC:
                    uriStr = "device_pc.png";
                    break;
                default:
                    break;
            }
            if (string.IsNullOrEmpty(uriStr))
            {
                return null;
            }
            return new BitmapImage(new Uri("/Resource/Images/" + uriStr, System.UriKind.Relative));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
