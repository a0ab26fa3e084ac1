/*
 * Input and output shapes for the two mobile mini web chat window titles, one for when staff are
 * online and one for when none are. The Out type returns both titles with the site identifier.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteSettings_MobileMiniWebChatInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》迷你网页接待（有客服时窗口标题）
        /// </summary>
        public string TitleWhenStaffOnline { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》迷你网页接待（无客服时窗口标题）
        /// </summary>
        public string TitleWhenNoStaffOnline { get; set; }
    }

    public class SiteSettings_MobileMiniWebChatOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Written as System.Guid because this file has no using directives.
        /// </summary>
        public System.Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》迷你网页接待（有客服时窗口标题）
        /// </summary>
        public string TitleWhenStaffOnline { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》迷你网页接待（无客服时窗口标题）
        /// </summary>
        public string TitleWhenNoStaffOnline { get; set; }
    }
}
