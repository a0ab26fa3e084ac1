/*
 * Input and output shapes for the desktop web chat opening greeting. Both carry one greeting
 * string, and only the outgoing type adds the site identifier.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using System;

    public class SiteSettings_WebChatOpeningGreetingsInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》开场白设置（开场白内容）
        /// </summary>
        public string Greetings { get; set; }
    }

    public class SiteSettings_WebChatOpeningGreetingsOutDto : BaseOutModelDto
    {
        public Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 网站=》设置=》频道设置（聊天窗口设置）=》开场白设置（开场白内容）
        /// </summary>
        public string Greetings { get; set; }
    }
}
