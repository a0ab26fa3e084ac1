using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【WEB聊天窗口的标题文字和Logo图片】的配置
    /// 站点配置信息之中，【WEB聊天窗口的标题文字和Logo图片 】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_WebChatStyle : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 聊天窗口标题
        /// </summary>
        [MaxLength(2000)]
        public string ChatWindowTitle { set; get; }

        /// <summary>
        /// Logo图片url
        /// </summary>
        [MaxLength(1000)]
        public string LogoImage { set; get; }

        /// <summary>
        /// 背景图片url
        /// </summary>
        [MaxLength(1000)]
        public string BackgroundImage { set; get; }



        /// <summary>
        /// 主题主色调（十六进制颜色代码，例如蓝色#0099ff）
        /// </summary>
        [MaxLength(10)]
        public string ThemeGeneralColor { set; get; }
        /// <summary>
        /// 主题辅色调（十六进制颜色代码，例如蓝色#0099ff）
        /// </summary>
        [MaxLength(10)]
        public string ThemeSecondaryColor { set; get; }

        /// <summary>
        /// 按钮颜色（十六进制颜色代码，例如蓝色#0099ff）
        /// </summary>
        [MaxLength(10)]
        public string ButtonColor { set; get; }


        /// <summary>
        /// 聊天窗口打开方式（是否以弹窗方式打开）
        /// </summary>
        [Required]
        [DefaultValue(EnumWebChatWindowOpenMode.NewWindow)]
        public EnumWebChatWindowOpenMode ChatWindowOpenMode { set; get; }

        /// <summary>
        /// 聊天窗口的Logo和标题的显示模式
        /// </summary>
        [Required]
        [DefaultValue(EnumWebChatLogoAndTitleDisplayMode.OnlyLogo)]
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode { set; get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SiteSettings_WebChatStyle()
        {
            // Colours are hex codes of up to 10 characters, to fit the MaxLength(10) columns. The
            // mobile style class uses the same values.
            ThemeGeneralColor = "#79BCFF";
            ThemeSecondaryColor = "#ECF5FF";
            ButtonColor = "#79BCFF";
            // The constructor uses NewPopupWindow, while the attribute says NewWindow. Objects
            // created in code open as a popup unless this line is changed.
            ChatWindowOpenMode = EnumWebChatWindowOpenMode.NewPopupWindow;
            // The constructor uses OnlyTitle, while the attribute says OnlyLogo. The same
            // mismatch exists in the mobile style class.
            LogoAndTitleDisplayMode = EnumWebChatLogoAndTitleDisplayMode.OnlyTitle;
        }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
