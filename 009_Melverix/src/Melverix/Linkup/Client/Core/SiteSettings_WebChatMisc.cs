/*
 * Holds a site's chat-page options: how customer-side history is handled and whether feedback
 * opens when a web chat ends. Both are enums whose setters raise OnPropertyChanged. SiteId
 * identifies the site and changes without notification.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.Infrastructure;
    using System;
    /// <summary>
    /// 站点设置-聊天页的杂项配置
    /// </summary>
    public class SiteSettings_WebChatMisc : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { get => siteId; set => siteId = value; }
        private Guid siteId;
        /// <summary>
        /// 客户端历史记录
        /// </summary>
        public EnumCustomerSideHistory CustomerSideHistory { get => customerSideHistory; set { customerSideHistory = value; OnPropertyChanged(nameof(CustomerSideHistory)); } }
        private EnumCustomerSideHistory customerSideHistory;
        /// <summary>
        /// 会话结束时自动弹出反馈功能
        /// </summary>
        public EnumFeedbackWhenEndWebChat FeedbackWhenEndWebChat { get => feedbackWhenEndWebChat; set { feedbackWhenEndWebChat = value; OnPropertyChanged(nameof(FeedbackWhenEndWebChat)); } }
        private EnumFeedbackWhenEndWebChat feedbackWhenEndWebChat;
    }
}
