/*
 * Supplies the fixed list of languages offered for IP location, built lazily on first read. Each
 * entry pairs a display name taken from CommonLanguage.Current with a language code value.
 * NativePlace matches the code of the first entry.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.Languages;
    using System.Collections.Generic;

    /// <summary>
    /// IP定位语言服务
    /// </summary>
    public static class IPLocationLanguageService
    {
        /// <summary>
        /// Value used where a site has no IP location language set: the first entry of the list.
        /// </summary>
        public const string NativePlace = "zh-cn";

        private static readonly List<LanguageItem> ipLocationLanguages = new List<LanguageItem>();

        /// <summary>
        /// IP定位语言列表
        /// </summary>
        public static List<LanguageItem> IPLocationLanguages
        {
            get
            {
                // The list is filled only while it is empty. Names therefore reflect
                // CommonLanguage.Current at first access, and later reads return the same
                // instance. A caller that clears the list causes a refill on the next read.
                if (ipLocationLanguages.Count == 0)
                {
                    Load();
                }
                return ipLocationLanguages;
            }
        }


        /// <summary>
        /// Adds eight entries in fixed order: zh-cn, en, de, es, fr, ja, pt-br, ru. Running it on a
        /// non-empty list would append duplicates, which the Count check in the getter avoids.
        /// </summary>
        private static void Load()
        {
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_zh_cn,
                Value = "zh-cn"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_en,
                Value = "en"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_de,
                Value = "de"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_es,
                Value = "es"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_fr,
                Value = "fr"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_ja,
                Value = "ja"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_pt_br,
                Value = "pt-br"
            });
            ipLocationLanguages.Add(new LanguageItem()
            {
                Name = CommonLanguage.Current.IPLocationLanguage_ru,
                Value = "ru"
            });
        }
    }
}
