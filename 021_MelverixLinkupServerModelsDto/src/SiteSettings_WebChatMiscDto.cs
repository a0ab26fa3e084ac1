/*
 * Input and output shapes for miscellaneous desktop web chat settings. Both are expressed as
 * enums: how customer-side chat history is stored, and whether a satisfaction survey follows the
 * end of a chat.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    using Melverix.Linkup.Infrastructure;
    using System;

    /// <summary>
    /// Carries no site identifier, so only the two enum choices come from the caller.
    /// </summary>
    public class SiteSettings_WebChatMiscInDto : BaseInModelDto
    {
        /// <summary>
        /// 客户端历史记录
        /// 客户端历史记录存储模式（枚举[EnumCustomerSideHistory]）
        /// 直接放到服务器，存储粒度：按最后一个坐席设备划分
        /// 直接放到服务器，存储粒度：按登录客户来划分
        /// 不保存到服务器
        /// </summary>
        public EnumCustomerSideHistory CustomerSideHistory { get; set; }

        /// <summary>
        /// 用户结束会话后邀请满意度评价
        /// （True：执行结束后邀请满意度评价；False：结束后不邀请满意度评价）
        /// 网站=》设置=》频道设置（聊天窗口设置）=》其他设置“结束后是否要邀请满意度评价”
        /// </summary>
        public EnumFeedbackWhenEndWebChat FeedbackWhenEndWebChat { get; set; }
    }

    /// <summary>
    /// Returns the same two enum settings as the In type, plus the identifier of the site they
    /// belong to.
    /// </summary>
    public class SiteSettings_WebChatMiscOutDto : BaseOutModelDto
    {
        public Guid SiteId //id
        { get; set; }

        /// <summary>
        /// 客户端历史记录
        /// 客户端历史记录存储模式（枚举[EnumCustomerSideHistory]）
        /// 直接放到服务器，存储粒度：按最后一个坐席设备划分
        /// 直接放到服务器，存储粒度：按登录客户来划分
        /// 不保存到服务器
        /// </summary>
        public EnumCustomerSideHistory CustomerSideHistory { get; set; }

        /// <summary>
        /// 用户结束会话后邀请满意度评价
        /// （True：执行结束后邀请满意度评价；False：结束后不邀请满意度评价）
        /// 网站=》设置=》访客端聊天设置=》其他设置“结束后是否要邀请满意度评价”
        /// </summary>
        public EnumFeedbackWhenEndWebChat FeedbackWhenEndWebChat { get; set; }
    }
}
