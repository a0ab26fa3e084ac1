/*
 * Turns a nesting index into a left-only margin equal to Indent times the index.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Modules.Session
{
    public class TreeViewItemMarginConverter : IValueConverter
    {
        private double _indent;

        /// <summary>
        /// Defaults to 0, which makes every margin zero until it is set.
        /// </summary>
        public double Indent
        {
            get { return _indent; }
            set { _indent = value; }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int. With Indent 19 and index 2, the margin is (38,0,0,0).
            int index = (int)value;
            return new Thickness(Indent * index, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

      

        #endregion
    }
}
