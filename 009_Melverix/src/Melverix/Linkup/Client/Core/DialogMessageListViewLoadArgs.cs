using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 对话记录窗口浏览时需要使用的一些参数
    /// </summary>
    public class DialogMessageListViewLoadArgs
    {
        /// <summary>
        /// 获取或设置 客服会话 Id（用于筛选时只显示指定会话的消息）
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 获取或设置 要聚焦的会话 Id（浏览时，如果包含该会话的消息，则首先显示包含指定会话 Id 的最后一条消息）
        /// </summary>
        public Guid? FocusSessionId { get; set; }

        /// <summary>
        /// 获取或设置 关键词（要搜索的关键词，将返回所有客服的消息，但不能和 CustomerId 同时使用）
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 获取或设置 是否将移动到最后一页
        /// </summary>
        public bool OnLastPage { get; set; }
    }
}
