/*
 * A process-wide singleton that holds the server's UI language list. It localizes each entry's
 * display name from resources when the list is assigned, and turns the list into LanguageValueItem
 * or LanguageSelectedItem lists. Assign CustomerUILanguageList first, because until then both list
 * builders return empty lists.
 */
using Melverix.Linkup.Common;
using Melverix.Linkup.Languages;
using System.Collections.Generic;
using System.Linq;


namespace Melverix.Linkup.Client.Core
{
    public class LanguagesSettingsHelper
    {
        public static LanguagesSettingsHelper Instance { get { return _languagesSettingsHelper; } }
        /// <summary>
        /// The instance is created eagerly by the static initializer, and the private constructor
        /// leaves Instance as the only way to reach it.
        /// </summary>
        private static LanguagesSettingsHelper _languagesSettingsHelper = new LanguagesSettingsHelper();
        /// <summary>
        /// 服务器后台支持的UI语言列表
        /// </summary>
        public List<CustomerUILanguage> CustomerUILanguageList
        {
            get
            {
                return _customerUILanguageList;
            }
            set
            {
                // The setter keeps the caller's list itself and rewrites Name on its items in
                // place, so the caller's CustomerUILanguage objects change too.
                _customerUILanguageList = value;
                if (_customerUILanguageList != null)
                {
                    foreach (var item in _customerUILanguageList)
                    {
                        // Only items that already have a Name are localized; an item with an empty
                        // Name keeps it empty.
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            // The resource key is "UILanguage_" plus the code with each hyphen
                            // turned into an underscore; for example, code zh-CN looks up
                            // UILanguage_zh_CN.
                            var name = CommonLanguage.ResourceManager.GetString("UILanguage_" + item.Code.Replace('-', '_'));
                            // A missing or empty resource leaves the server-supplied name in
                            // place.
                            if (!string.IsNullOrEmpty(name))
                                item.Name = name;
                        }
                    }
                }
            }
        }
        private List<CustomerUILanguage> _customerUILanguageList;

        private LanguagesSettingsHelper() { }

        /// <summary>
        /// 获取一个LanguageValueItem列表
        /// </summary>
        /// <returns></returns>
        public List<LanguageValueItem> GetLanguageValueItemList()
        {
            var list = new List<LanguageValueItem>();
            if (this.CustomerUILanguageList == null || this.CustomerUILanguageList.Count == 0)
                return list;
            foreach (var item in this.CustomerUILanguageList)
            {
                var obj = new LanguageValueItem();
                obj.Language = item.Code;
                obj.LanguageName = item.Name;
                list.Add(obj);
            }
            return list;
        }
        /// <summary>
        /// 获取一个LanguageSelectedItem列表
        /// </summary>
        /// <returns></returns>
        public List<LanguageSelectedItem> GetLanguageSelectedItemList()
        {
            var list = new List<LanguageSelectedItem>();
            if (this.CustomerUILanguageList == null || this.CustomerUILanguageList.Count == 0)
                return list;
            foreach (var item in this.CustomerUILanguageList)
            {
                var obj = new LanguageSelectedItem();
                obj.Language = item.Code;
                obj.LanguageName = item.Name;
                list.Add(obj);
            }
            return list;
        }

        /// <summary>
        /// 从列表中获取指定语言类型的语言值
        /// </summary>
        /// <param name="list"></param>
        /// <param name="language"></param>
        /// <returns>字符串，失败返回空字符串</returns>
        public string GetLanguageValue(System.Collections.Generic.List<LanguageValueItem> list, string language)
        {
            if (list == null || list.Count == 0)
                return string.Empty;
            // Language codes must match exactly and case-sensitively, and the first match wins if
            // a code repeats. A matching item's Value is returned as is, even when it is null.
            var item = list.FirstOrDefault(c => c.Language == language);
            if (item != null)
                return item.Value;
            return string.Empty;
        }
    }
}
