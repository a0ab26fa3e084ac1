/*
 * Holds one site's auto-greeting settings, linked to its Site: the web chat auto-expand mode,
 * whether a greeting is shown, and the text of the first message sent to the customer. The
 * constructor gives both enum settings a starting value of None.
 */
using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【自动问候】的配置
    /// 站点配置信息之中，【自动问候】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_AutoGreetings : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }
        /// <summary>
        /// 【自动问候】当客户打开在线聊天窗口的时候【显示问候语】设置
        /// WEB聊天窗口
        /// </summary>
        public EnumWebChatAutoExpand WebChatAutoExpand { set; get; }
        /// <summary>
        /// 【自动问候】当客户端打开在线聊天的时候【显示问候语】设置
        /// </summary>
        public EnumShowAutoGreetings ShowGreetings { set; get; }
        /// <summary>
        /// 【自动问候】客户提起会话时，自动给客户发送的第一条消息的文本
        /// </summary>
        public string Greetings { set; get; }



        /// <summary>
        /// Greetings is not set here, so it stays null until assigned.
        /// </summary>
        public SiteSettings_AutoGreetings()
        {
            WebChatAutoExpand = EnumWebChatAutoExpand.None;
            ShowGreetings = EnumShowAutoGreetings.None;
        }



        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
