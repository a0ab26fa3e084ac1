using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 留言的模板
    /// 站点配置信息之中，留言这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_LeaveMessageContentTemplate : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 留言的模板
        /// </summary>
        public string ContentTemplate { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
