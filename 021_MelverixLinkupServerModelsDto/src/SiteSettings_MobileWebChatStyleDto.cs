namespace Melverix.Linkup.Server.Models.Dto
{
    using Melverix.Linkup.Infrastructure;

    /// <summary>
    /// Incoming mobile window style. It keeps the same fields as the out form except SiteId, so a
    /// field added to one should be added to the other or it will not round-trip. Unlike the
    /// desktop style, it has no background image or open mode but adds ShowGoBackButton.
    /// </summary>
    public class SiteSettings_MobileWebChatStyleInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天窗口标题
        /// </summary>
        public string ChatWindowTitle { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天Logo设置（Logo图片）
        /// </summary>
        public string LogoImage { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天风格（主题色）
        /// </summary>
        public string ThemeGeneralColor { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天风格（背景色）
        /// </summary>
        public string ThemeSecondaryColor { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天按钮风格	（按钮色）
        /// </summary>
        public string ButtonColor { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天Logo和标题显示方式
        /// </summary>
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》聊天窗口样式和行为（是否显示返回上级按钮）
        /// </summary>
        public bool ShowGoBackButton { get; set; }
    }

    /// <summary>
    /// Outgoing mobile window style, mirroring the in form with SiteId added.
    /// </summary>
    public class SiteSettings_MobileWebChatStyleOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Defaults to Guid.Empty when not assigned.
        /// </summary>
        public System.Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天窗口标题
        /// </summary>
        public string ChatWindowTitle { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天Logo设置（Logo图片）
        /// </summary>
        public string LogoImage { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天风格（主题色）
        /// </summary>
        public string ThemeGeneralColor { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天风格（背景色）
        /// </summary>
        public string ThemeSecondaryColor { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天按钮风格	（按钮色）
        /// </summary>
        public string ButtonColor { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端聊天Logo和标题显示方式
        /// </summary>
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》聊天窗口样式和行为（是否显示返回上级按钮）
        /// </summary>
        public bool ShowGoBackButton { get; set; }
    }
}
