using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 客户端的【插件入口】按钮及插件页面
    /// 客户端的WEB聊天窗口的右上角可以显示【插件入口】按钮；
    /// 在【插件入口】下方弹出来的菜单中，会显示下面这些页面链接，这些页面链接在弹出的一个WebView之中打开。关闭WebView之后，访客可以回到文字聊天页面。
    /// 本篇的配置是站点配置信息之一；主菜单-系统管理-站点管理-选中站点行-单击显示系统设置。客户端界面配置
    /// 每个站点一行记录。
    /// </summary>
    public class SiteSettings_WebPagePlugIn : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 是否启用插件菜单的第一项，1号菜单项
        /// </summary>
        public bool PlugIn1 { get; set; }
        /// <summary>
        /// 插件菜单的第一项，1号条目，【插件菜单标题】
        /// </summary>
        [MaxLength(50)]
        public string PlugIn1_Title { get; set; }
        /// <summary>
        /// 插件菜单的第一项，1号条目，的【页面Url地址】
        /// </summary>
        [MaxLength(1000)]
        public string PlugIn1_Url { get; set; }

        /// <summary>
        /// 是否启用插件菜单的第二项，2号菜单项
        /// </summary>
        public bool PlugIn2 { get; set; }
        /// <summary>
        /// 插件菜单的第二项，2号条目，【插件菜单标题】
        /// </summary>
        [MaxLength(50)]
        public string PlugIn2_Title { get; set; }
        /// <summary>
        /// 插件菜单的第二项，2号条目，的【页面Url地址】
        /// </summary>
        [MaxLength(1000)]
        public string PlugIn2_Url { get; set; }

        /// <summary>
        /// 是否启用插件菜单的第三项，3号菜单项
        /// </summary>
        public bool PlugIn3 { get; set; }
        /// <summary>
        /// 插件菜单的第三项，3号条目，【插件菜单标题】
        /// </summary>
        [MaxLength(50)]
        public string PlugIn3_Title { get; set; }
        /// <summary>
        /// 插件菜单的第三项，3号条目，的【页面Url地址】
        /// </summary>
        [MaxLength(1000)]
        public string PlugIn3_Url { get; set; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
