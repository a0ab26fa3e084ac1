/*
 * WPF binding converter that shows an enum value's description text, with the enum type passed as
 * ConverterParameter; it works one way only, since ConvertBack throws NotSupportedException.
 */
using Melverix.Linkup.Common;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Core
{
    public class EnumValueToDescriptionConverter : IValueConverter
    {
        /// <summary>
        /// Convert值转换为Description。parameter为枚举类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Fallbacks: null gives an empty string, and a missing or non-enum parameter gives
            // value.ToString().
            string returnValue = string.Empty;
            if (value == null)
            {
                return returnValue;
            }
            returnValue = value.ToString();
            Type enumType = parameter as Type;
            if (enumType == null || !enumType.IsEnum)
            {
                return returnValue;
            }
            Enum r = null;
            try
            {
                // Parsing goes through the string form, so member names and numeric strings are
                // both accepted; text that parses as neither returns the raw string.
                r = Enum.Parse(enumType, value.ToString()) as Enum;
            }
            catch
            {
                return returnValue;
            }
            return EnumHelper.GetDescriptionAttributeValue(r);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
