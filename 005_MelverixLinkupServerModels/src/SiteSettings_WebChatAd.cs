using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 客户端的WEB聊天窗口之中显示的广告图（仅限于WEB聊天窗口展开的时候）
    /// 客户端的WEB聊天窗口的底部可以显示推荐网站的广告图片。
    /// 本篇的配置是站点配置信息之一；主菜单-系统管理-站点管理-选中站点行-单击显示系统设置。客户端界面配置
    /// 每个站点一行记录。
    /// </summary>
    public class SiteSettings_WebChatAd : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 图片URL地址
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 图片的链接URL地址
        /// </summary>
        public string LinkUrl { get; set; }
    }
}
