using System;
using System.Collections.Generic;

namespace Melverix.Linkup.Languages
{
    /// <summary>
    /// support language of<see cref="CommonLanguage"/> helper class
    /// </summary>
    public class CommonLanguageHelper
    {
        /// <summary>
        /// 语言集合
        /// </summary>
        private static Dictionary<string, ICommonLanguage> _languages;

        /// <summary>
        /// Adding a duplicate key here throws, which makes every later use of this class fail with
        /// TypeInitializationException.
        /// </summary>
        static CommonLanguageHelper()
        {
            _languages = new Dictionary<string, ICommonLanguage>();
            _languages.Add("zh-CHS", new zh_CHS());
            _languages.Add("zh-CHT", new zh_CHT());
            _languages.Add("en-US", new en_US());
            _languages.Add("ja-JP", new ja_JP());
            _languages.Add("ru-RU", new ru_RU());
            _languages.Add("vi-VN", new vi_VN());
            _languages.Add("pt-PT", new pt_PT());
        }

        /// <summary>
        /// Get a language classes based on language code
        /// </summary>
        /// <param name="code">language code, such as: zh-CHS</param>
        /// <returns></returns>
        public static ICommonLanguage GetLanguage(string code)
        {
            // A null or empty code falls back to English.
            if (String.IsNullOrEmpty(code))
            {
                return _languages["en-US"];
            }

            // Keys are matched case-sensitively, so "en-us" also falls back to English.
            if (!_languages.ContainsKey(code))
            {
                return _languages["en-US"];
            }

            // Every caller gets the same shared instance for a code.
            return _languages[code];
        }
    }
}
