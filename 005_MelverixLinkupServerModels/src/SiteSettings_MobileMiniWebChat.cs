using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【 迷你WEB聊天窗口】的配置
    /// 站点配置信息之中，【 迷你WEB聊天窗口 】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_MobileMiniWebChat : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// JSON格式保存站点标题（坐席在线时）
        /// </summary>
        /// [{"k":"zh-CN","v":"在线客服"}]
        [MaxLength(2000)]
        public string TitleWhenStaffOnline { set; get; }
        /// <summary>
        /// JSON格式保存站点标题（坐席不在线时）
        /// </summary>
        /// [{"k":"zh-CN","v":"在线客服"}]
        [MaxLength(2000)]
        public string TitleWhenNoStaffOnline { set; get; }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
