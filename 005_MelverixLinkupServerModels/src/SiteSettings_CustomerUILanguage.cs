/*
 * Stores one site's customer-interface language settings: a default language, a replacement
 * language, whether customers may switch languages, and a list of allowed languages kept as a JSON
 * array string. The constructor fills every setting except SiteId and AllowedLanguages.
 */
using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【客户界面显示语言】的配置
    /// 站点配置信息之中，【客户界面显示语言】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_CustomerUILanguage : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 客户界面默认语言
        /// </summary>
        [MaxLength(20)]
        public string DefaultLanguage { set; get; }
        /// <summary>
        /// 指定的替代语言
        /// </summary>
        [MaxLength(20)]
        public string ReplacementLanguage { set; get; }
        /// <summary>
        /// 允许客户自行切换界面语言
        /// </summary>
        public bool AllowCustomerSwitchLanguage { set; get; }
        /// <summary>
        ///  可用语言为以下勾选
        /// </summary>
        public bool AllLanguagesAvailable { set; get; }

        /// <summary>
        /// <![CDATA[可用语言的完整清单。JSON数组，包含字符串。["zh-CN","en-US"]]]>
        /// </summary>
        [MaxLength(1000)]
        public string AllowedLanguages { get; set; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }

        /// <summary>
        /// AllowedLanguages gets no value here and stays null, while AllLanguagesAvailable starts
        /// true.
        /// </summary>
        public SiteSettings_CustomerUILanguage()
        {
            // Starts as an empty string rather than null, while ReplacementLanguage starts as
            // "en-US".
            DefaultLanguage = "";
            ReplacementLanguage = "en-US";
            AllowCustomerSwitchLanguage = true;
            AllLanguagesAvailable = true;
        }
    }
}
