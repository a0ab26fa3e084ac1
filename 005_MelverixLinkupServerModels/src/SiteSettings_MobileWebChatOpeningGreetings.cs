using System;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 网页移动版访客会话页面的开场白（Mobile_DefaultWebChatOpeningGreetings）
    /// 每个网站唯一一条记录。
    /// </summary>
    public class SiteSettings_MobileWebChatOpeningGreetings : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 开场白文本
        /// </summary>
        public string Greetings { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
