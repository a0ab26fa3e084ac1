using System;
using Melverix.Linkup.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【WEB聊天窗口的其他设置】的配置
    /// 站点配置信息之中，【WEB聊天窗口的其他设置】这方面的内容。
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_WebChatMisc : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 消息记录（客户一侧）
        /// </summary>
        public EnumCustomerSideHistory CustomerSideHistory { set; get; }

        /// <summary>
        /// 会话结束之后，是否显示【满意度评分】表单
        /// </summary>
        public EnumFeedbackWhenEndWebChat FeedbackWhenEndWebChat { set; get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SiteSettings_WebChatMisc()
        {
            // By default the customer sees the entire message history restored, and no
            // satisfaction form is shown when a chat ends.
            CustomerSideHistory = EnumCustomerSideHistory.All;
            FeedbackWhenEndWebChat = EnumFeedbackWhenEndWebChat.None;
        }





        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
