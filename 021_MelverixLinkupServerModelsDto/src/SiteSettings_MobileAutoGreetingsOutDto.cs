/*
 * Outgoing data shape for a site's mobile auto-greeting settings. It pairs the site identifier
 * with three values: how the chat window expands, whether greetings are shown, and the greeting
 * HTML. It is a plain set of properties with no logic.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using Melverix.Linkup.Infrastructure;
    using System;

    public class SiteSettings_MobileAutoGreetingsOutDto : BaseOutModelDto
    {
        public Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》自动问候（自动弹出/闪动的枚举[EnumWebChatAutoExpand]）
        /// </summary>
        public EnumWebChatAutoExpand WebChatAutoExpand { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》自动问候（显示问候语的枚举[EnumShowAutoGreetings]）
        /// </summary>
        public EnumShowAutoGreetings ShowGreetings { get; set; }

        /// <summary>
        /// 网站=》设置=》移动端聊天设置=》自动问候（问候语Html码）
        /// </summary>
        public string Greetings { get; set; }
    }
}
