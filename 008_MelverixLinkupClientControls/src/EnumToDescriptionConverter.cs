/*
 * Turns an enum value into display text for WPF bindings by reading its field's
 * DescriptionAttribute; when ResourceManager is set, the description acts as a resource key, and
 * the raw description is the fallback.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Controls {
	public class EnumToDescriptionConverter: IValueConverter {
		public ResourceManager ResourceManager { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (value == null) return string.Empty;
			String strValue = value.ToString();
			if (strValue == string.Empty) return string.Empty;
			Type enumType = value.GetType();
			if (!enumType.IsEnum) return string.Empty;
			// Undefined numeric values or combined flag names match no field, so they fall through
			// to an empty string.
			FieldInfo fi = enumType.GetField(strValue);
			if (fi == null) return string.Empty;
			var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			// Only the first Description attribute counts, because both branches return.
			foreach (DescriptionAttribute attribute in attributes) {
				if (!(string.IsNullOrEmpty(attribute.Description) || ResourceManager == null)) {
					var strText = this.ResourceManager.GetString(attribute.Description);
					return !string.IsNullOrEmpty(strText) ? strText : attribute.Description;
				}
				else return attribute.Description;
			}
			return string.Empty;
		}

		/// <summary>
		/// One-way only.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
