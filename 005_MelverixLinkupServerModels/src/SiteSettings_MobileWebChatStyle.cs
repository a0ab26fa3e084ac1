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
    public class SiteSettings_MobileWebChatStyle : BaseModel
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
        /// 聊天窗口的Logo和标题的显示模式
        /// </summary>
        [Required]
        [DefaultValue(EnumWebChatLogoAndTitleDisplayMode.OnlyLogo)]
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode { set; get; }

        /// <summary>
        /// 是否展示返回按钮（手机版UI，在30px的高度内右端用椭圆形白色底色包裹一个垂直居中的小箭头）
        /// </summary>
        public bool ShowGoBackButton { set; get; }


        /// <summary>
        /// 构造函数
        /// </summary>
        public SiteSettings_MobileWebChatStyle()
        {
            // Colours are hex codes of up to 10 characters, to fit the MaxLength(10) columns.
            // These match the desktop style defaults.
            ThemeGeneralColor = "#79BCFF";
            ThemeSecondaryColor = "#ECF5FF";
            ButtonColor = "#79BCFF";
            // The constructor sets OnlyTitle, while the DefaultValue attribute names
            // OnlyLogo. Code-created objects show the title, but the attribute states otherwise.
            // Keep them aligned when either one changes.
            LogoAndTitleDisplayMode = EnumWebChatLogoAndTitleDisplayMode.OnlyTitle;
            // The back button is hidden by default. This matches the bool's own default, false.
            ShowGoBackButton = false;
        }


        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
