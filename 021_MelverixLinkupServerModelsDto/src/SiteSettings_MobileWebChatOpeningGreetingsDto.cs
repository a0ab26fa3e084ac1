/*
 * Input and output shapes for the mobile web chat opening greeting. Both carry one greeting
 * string, and only the outgoing type adds the site identifier.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using System;

    public class SiteSettings_MobileWebChatOpeningGreetingsInDto : BaseInModelDto
    {
        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端网页对话开场白
        /// </summary>
        public string Greetings { get; set; }
    }

    public class SiteSettings_MobileWebChatOpeningGreetingsOutDto : BaseOutModelDto
    {
        public Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》移动端网页对话开场白
        /// </summary>
        public string Greetings { get; set; }
    }
}
