using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【消息翻译】的配置
    /// 每个站点唯一的记录
    /// </summary>
    public class SiteSettings_Translation : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 【消息翻译】，启用自动翻译
        /// </summary>
        public bool AutoTranslate { set; get; }

        /// <summary>
        /// 【消息翻译】，访客消息原语言
        /// </summary>
        [MaxLength(20)]
        public string ContentLanguage { set; get; }

        /// <summary>
        /// 【消息翻译】，翻译语言
        /// </summary>
        [MaxLength(20)]
        public string TranslateContentToLanguage { set; get; }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
