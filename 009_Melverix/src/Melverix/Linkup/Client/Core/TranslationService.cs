/*
 * Supplies two lists of LanguageItem for translation choices, one of source languages and one of
 * target languages. Load builds both lazily the first time either property is read while its list
 * is empty. Each item pairs a display name from CommonLanguage.Current with a value from
 * Resources2.StringLookup. Both lists carry the same eleven languages in the same order and differ
 * only in their first entry, which has an empty Value and is named by LanguageName_auto for
 * sources and LanguageName_original for targets.
 */
using Melverix.Linkup.Languages;
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 翻译服务
    /// </summary>
    public class TranslationService
    {
        #region 属性及字段

        /// <summary>
        /// 原语言集合
        /// </summary>
        public List<LanguageItem> OriginalLanguages { 
            get {
                // Load fills both lists together, so after the first read of either property the
                // other list is already populated, and this branch is not taken again.
                if(originalLanguages.Count == 0)
                {
                    Load();
                }
                // Returns the live list rather than a copy, so anything a caller adds or removes
                // is seen by every later reader.
                return originalLanguages;
            } 
        }

        /// <summary>
        /// 目标语言集合
        /// </summary>
        public List<LanguageItem> TargetLanguages {
            get
            {
                if (targetLanguages.Count == 0)
                {
                    Load();
                }
                return targetLanguages;
            }
        }

        /// <summary>
        /// Starts empty so that the getters' Count == 0 test triggers the first Load.
        /// </summary>
        List<LanguageItem> originalLanguages = new List<LanguageItem>();

        List<LanguageItem> targetLanguages = new List<LanguageItem>();

        #endregion
        #region 方法

        public TranslationService()
        {
        }

        /// <summary>
        /// Display names are read from CommonLanguage.Current at the moment of the first load. The
        /// lists are not rebuilt afterwards, so those names stay as they were then.
        /// </summary>
        void Load()
        {
            // The first source entry is the only one with an empty Value; every other item gets
            // its Value from a lookup.
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_auto, Value = string.Empty });
            // Each language uses the same lookup index here as in the target list, so its Value is
            // identical in both lists.
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_zh_CHS, Value = Resources2.StringLookup.OvO7wkKGx2(14502) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_zh_CHT, Value = Resources2.StringLookup.OvO7wkKGx2(18114) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_en_US, Value = Resources2.StringLookup.OvO7wkKGx2(18262) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_ja_JP, Value = Resources2.StringLookup.OvO7wkKGx2(18212) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_ko_KR, Value = Resources2.StringLookup.OvO7wkKGx2(18688) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_ru_RU, Value = Resources2.StringLookup.OvO7wkKGx2(18226) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_uk_UA, Value = Resources2.StringLookup.OvO7wkKGx2(18702) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_th_TH, Value = Resources2.StringLookup.OvO7wkKGx2(18716) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_vi_VN, Value = Resources2.StringLookup.OvO7wkKGx2(18198) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_fil_PH, Value = Resources2.StringLookup.OvO7wkKGx2(18730) });
            originalLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_id_ID, Value = Resources2.StringLookup.OvO7wkKGx2(18746) });

            // The target list opens with its own empty-valued entry. Its remaining items repeat
            // the source list one for one, in the same order.
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_original, Value = string.Empty });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_zh_CHS, Value = Resources2.StringLookup.OvO7wkKGx2(14502) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_zh_CHT, Value = Resources2.StringLookup.OvO7wkKGx2(18114) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_en_US, Value = Resources2.StringLookup.OvO7wkKGx2(18262) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_ja_JP, Value = Resources2.StringLookup.OvO7wkKGx2(18212) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_ko_KR, Value = Resources2.StringLookup.OvO7wkKGx2(18688) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_ru_RU, Value = Resources2.StringLookup.OvO7wkKGx2(18226) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_uk_UA, Value = Resources2.StringLookup.OvO7wkKGx2(18702) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_th_TH, Value = Resources2.StringLookup.OvO7wkKGx2(18716) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_vi_VN, Value = Resources2.StringLookup.OvO7wkKGx2(18198) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_fil_PH, Value = Resources2.StringLookup.OvO7wkKGx2(18730) });
            targetLanguages.Add(new LanguageItem { Name = CommonLanguage.Current.LanguageName_id_ID, Value = Resources2.StringLookup.OvO7wkKGx2(18746) });
        }

        #endregion

    }
}
