/*
 * Holds one site's mini web chat layout: the collapsed style, where the collapsed icon and the
 * expanded popup sit, their edge margins, custom icon URLs for when staff are online or offline,
 * and per-language titles stored as JSON strings. The constructor sets the starting layout.
 * Members it leaves alone keep the language defaults: null for the strings and the zero value for
 * CollapsedIconPosition.
 */
using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【 迷你WEB聊天窗口】的配置
    /// 站点配置信息之中，【 迷你WEB聊天窗口 】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_MiniWebChat : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }


        /// <summary>
        /// 收缩时呈现的外观风格
        /// </summary>
        [Required]
        public EnumMiniWebChatCollapsedStyle CollapsedStyle { set; get; }

        /// <summary>
        /// 悬浮头像的位置
        /// </summary>
        [Required]
        public EnumMiniWebChatPosition CollapsedIconPosition { set; get; }

        /// <summary>
        /// 展开聊天窗口时的弹窗位置
        /// </summary>
        [Required]
        public EnumMiniWebChatPosition Position { set; get; }

        /// <summary>
        /// 水平方向距离边缘的距离（专门针对挨着边缘停靠）
        /// </summary>
        [Required]
        [DefaultValue(50)]
        public int HorizontalMargin { set; get; }

        /// <summary>
        /// 垂直方向距离边缘的距离（专门针对挨着边缘停靠）
        /// </summary>
        [Required]
        [DefaultValue(50)]
        public int VerticalMargin { set; get; }


        /// <summary>
        /// 收缩状态时-水平方向距离边缘的距离（专门针对挨着边缘停靠）
        /// </summary>
        [Required]
        [DefaultValue(50)]
        public int IconHorizontalMargin { set; get; }

        /// <summary>
        /// 收缩状态时-垂直方向距离边缘的距离（专门针对挨着边缘停靠）
        /// </summary>
        [Required]
        [DefaultValue(50)]
        public int IconVerticalMargin { set; get; }


        /// <summary>
        /// 悬浮头像的自定义头像URL地址（坐席在线时）
        /// </summary>
        [MaxLength(1000)]
        public string IconImageWhenStaffOnline { set; get; }
        /// <summary>
        /// 悬浮头像的自定义头像URL地址（坐席不在线时）
        /// </summary>
        [MaxLength(1000)]
        public string IconImageWhenNoStaffOnline { set; get; }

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
        /// 构造函数，默认值
        /// </summary>
        public SiteSettings_MiniWebChat()
        {
            // A DefaultValue attribute only describes a value and does not assign it. These
            // assignments, not the 50s on the margin attributes, are what a new object holds. For
            // example, HorizontalMargin starts at 10 and VerticalMargin at 0.
            CollapsedStyle = EnumMiniWebChatCollapsedStyle.Bar;
            Position = EnumMiniWebChatPosition.RightBottom;
            HorizontalMargin = 10;
            VerticalMargin = 0;
            // The collapsed icon has its own margins, 30 horizontal and 50 vertical, separate from
            // the expanded window's 10 and 0.
            IconHorizontalMargin = 30;
            IconVerticalMargin = 50;
        }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }

    }
}
