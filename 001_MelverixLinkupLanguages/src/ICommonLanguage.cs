/*
 * Declares the localized texts each language class must expose, so callers can change language by
 * swapping one implementation. In the shown implementations, each text property looks up the
 * resource entry with its own name through a ResourceManager built on first use.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Melverix.Linkup.Languages
{
    /// <summary>
    /// Contract of the common language classes: the texts callers read through CommonLanguage.Current.
    /// </summary>
    public interface ICommonLanguage
    {
        /// <summary>
        /// Implementations create this on first read and reuse it for every text lookup.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ResourceManager ResourceManager { get; }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CultureInfo Culture { get; }
        /// <summary>
        /// The shown classes have more text properties than this list, such as LanguageName_es_ES,
        /// and those can only be reached through the concrete type.
        /// </summary>
        string EnumStaffOnlineStatus_Busy { get; }
        string EnumStaffOnlineStatus_Idle { get; }
        string EnumStaffOnlineStatus_Leave { get; }
        string EnumStaffOnlineStatus_Talking { get; }
        string Error { get; }
        string IPLocationLanguage_de { get; }
        string IPLocationLanguage_en { get; }
        string IPLocationLanguage_es { get; }
        string IPLocationLanguage_fr { get; }
        string IPLocationLanguage_ja { get; }
        string IPLocationLanguage_pt_br { get; }
        string IPLocationLanguage_ru { get; }
        string IPLocationLanguage_zh_cn { get; }
        string LanguageName_auto { get; }
        string LanguageName_en_US { get; }
        string LanguageName_fil_PH { get; }
        string LanguageName_id_ID { get; }
        string LanguageName_ja_JP { get; }
        string LanguageName_ko_KR { get; }
        string LanguageName_original { get; }
        string LanguageName_ru_RU { get; }
        string LanguageName_th_TH { get; }
        string LanguageName_uk_UA { get; }
        string LanguageName_vi_VN { get; }
        string LanguageName_zh_CHS { get; }
        string LanguageName_zh_CHT { get; }
        /// <summary>
        /// Both shown implementations return false.
        /// </summary>
        bool IsDefault { get; }
    }
}
