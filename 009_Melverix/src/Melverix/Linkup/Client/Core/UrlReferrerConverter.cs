/*
 * Turns a referrer URL into display text for one-way bindings. Missing, empty or non-string input
 * shows a localized message; otherwise SearchEngineParse decides between a search-engine summary
 * and the plain URL.
 */
using Melverix.Linkup.Client.Languages;
using System;
using System.Windows.Data;

namespace Melverix.Linkup.Client.Core
{

    /// <summary>
    /// Referrer
    /// </summary>
    public class UrlReferrerConverter : IValueConverter
    {
        /// <summary>
        /// 来自浏览器
        /// </summary> 
        public string Message
        {
            // Read from ShellLanguage.Current on each access, so it follows the current language.
            get
            {
                return ShellLanguage.Current.Core_UrlReferrerConverter_Message;
            }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null
                || !(value is string)
                || string.IsNullOrEmpty(value.ToString()))
            {
                return Message;
            }

            var result = SearchEngineParse.Parse(value.ToString());
            if (result.Success)
            {
                // For example, engine name "E", keyword "shoes" and URL "u" give "E
                // [<em>shoes</em>] [<strong>u</strong>]", with the keyword in em tags and the URL
                // in strong tags.
                return string.Format("{0} [<em>{1}</em>] [<strong>{2}</strong>]", result.SearchEngineName, result.Keyword, result.Url);
            }
            else
            {
                return result.Url;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
