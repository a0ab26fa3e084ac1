/*
 * Input and output shapes for the site's automatic translation settings: an on/off flag plus two
 * language strings, one for the agent side and one for the visitor side.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// Nothing here checks the language strings, so any text the caller sends is kept as is.
    /// </summary>
    public class SiteSettings_TranslationInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》翻译服务（是否自动翻译）
        /// </summary>
        public bool AutoTranslate { get; set; }

        /// <summary>
        /// 网站=》设置=》翻译服务=》自动翻译=》坐席接待使用的语言
        /// </summary>
        public string ContentLanguage { get; set; }

        /// <summary>
        /// 网站=》设置=》翻译服务=》自动翻译=》访客端使用的语言
        /// </summary>
        public string TranslateContentToLanguage { get; set; }
    }

    /// <summary>
    /// Mirrors the In type field for field and adds no site identifier.
    /// </summary>
    public class SiteSettings_TranslationOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 网站=》设置=》翻译服务（是否自动翻译）
        /// </summary>
        public bool AutoTranslate { get; set; }

        /// <summary>
        /// 网站=》设置=》翻译服务=》自动翻译=》坐席接待使用的语言
        /// </summary>
        public string ContentLanguage { get; set; }

        /// <summary>
        /// 网站=》设置=》翻译服务=》自动翻译=》访客端使用的语言
        /// </summary>
        public string TranslateContentToLanguage { get; set; }
    }
}
