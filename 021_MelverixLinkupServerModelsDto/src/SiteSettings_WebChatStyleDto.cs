/*
 * Input and output shapes for the desktop web chat window style. They cover the title, logo and
 * background images, three colour strings, the window open mode and the logo/title layout mode.
 * The In type carries these eight settings from a caller, and the Out type returns the same eight
 * with the site identifier added. Images and colours are plain strings, and nothing here checks
 * their format, so whatever text is supplied passes through unchanged. The two modes are enums
 * from the Infrastructure namespace, which is the only namespace this file imports.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using Melverix.Linkup.Infrastructure;

    /// <summary>
    /// Unlike the mobile style input, this one has a background image and a window open mode, and
    /// it has no go-back button flag.
    /// </summary>
    public class SiteSettings_WebChatStyleInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（聊天窗口标题）
        /// </summary>
        public string ChatWindowTitle { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面Logo图片）
        /// </summary>
        public string LogoImage { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面背景）
        /// </summary>
        public string BackgroundImage { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面风格主题（主题色））
        /// </summary>
        public string ThemeGeneralColor { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面风格主题（主题色网页背景））
        /// </summary>
        public string ThemeSecondaryColor { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面风格按钮、气泡设置（按钮色,气泡背景色）
        /// </summary>
        public string ButtonColor { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（对话窗口打开方式（枚举[EnumWebChatWindowOpenMode]））
        /// </summary>
        public EnumWebChatWindowOpenMode ChatWindowOpenMode { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（聊天窗口的标题和Logo图片的显示方式和排布（枚举[EnumWebChatLogoAndTitleDisplayMode]））
        /// </summary>
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode { get; set; }
    }

    /// <summary>
    /// Property names and types match the In type one for one, apart from SiteId, so a setting
    /// added to one side is not present on the other unless it is added there too.
    /// </summary>
    public class SiteSettings_WebChatStyleOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Written as System.Guid because this file imports only the Infrastructure namespace, not
        /// System.
        /// </summary>
        public System.Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（聊天窗口标题）
        /// </summary>
        public string ChatWindowTitle { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面Logo图片）
        /// </summary>
        public string LogoImage { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面背景）
        /// </summary>
        public string BackgroundImage { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面风格主题（主题色））
        /// </summary>
        public string ThemeGeneralColor { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面风格主题（主题色网页背景））
        /// </summary>
        public string ThemeSecondaryColor { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（页面风格按钮、气泡设置（按钮色,气泡背景色）
        /// </summary>
        public string ButtonColor { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（对话窗口打开方式（枚举[EnumWebChatWindowOpenMode]））
        /// </summary>
        public EnumWebChatWindowOpenMode ChatWindowOpenMode { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》样式设置（聊天窗口的标题和Logo图片的显示方式和排布（枚举[EnumWebChatLogoAndTitleDisplayMode]））
        /// </summary>
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode { get; set; }
    }
}
