using System;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【WEB留言页面】的配置
    /// 站点配置信息之中，【WEB留言页面】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_WebLeaveMessage : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 客户留下联系方式之后，显示给客户的坐席回复文本
        /// </summary>
        public string Notice { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
