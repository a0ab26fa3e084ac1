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
    public class SiteSettings_MobileAutoGreetings : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 【自动问候】当客户打开在线聊天窗口的时候【显示问候语】设置
        /// 移动端 - WEB聊天窗口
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
        /// 构造函数，默认值
        /// </summary>
        public SiteSettings_MobileAutoGreetings()
        {
            // Same defaults as the desktop auto-greeting settings. Change both classes together if
            // mobile should follow desktop. Greetings is left null.
            WebChatAutoExpand = EnumWebChatAutoExpand.None;
            ShowGreetings = EnumShowAutoGreetings.None;
        }



        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
