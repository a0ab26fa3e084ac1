using System;
using Melverix.Linkup.Infrastructure;


namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 对话消息显示类
    /// </summary>
    public class DialogMessageShowDto
    {
        /// <summary>
        /// 获取或设置 消息 Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 获取或设置 会话 Id
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// 获取或设置 对话类型
        /// </summary>
        public EnumDialogType Type { get; set; }

        /// <summary>
        /// 获取或设置 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 获取或设置 翻译
        /// </summary>
        public bool Translated { get; set; }

        /// <summary>
        /// 获取或设置 翻译后的内容
        /// </summary>
        public string TranslatedContent { get; set; }

        /// <summary>
        /// 获取或设置 消息发送/接受 语言
        /// </summary>
        public string ContentLanguage { get; set; }

        /// <summary>
        /// 获取或设置 消息翻译 语言
        /// </summary>
        public string TranslatedContentLanguage { get; set; }

        /// <summary>
        /// 获取或设置 客服 Id
        /// </summary>
        public Guid? StaffId { get; set; }

        /// <summary>
        /// 获取或设置 客户 Id
        /// </summary>
        public Guid? CustomerId { get; set; }

        /// <summary>
        /// 获取或设置 发送时间
        /// </summary>
        public DateTime SentTime { get; set; }

        /// <summary>
        /// 获取或设置 序号
        /// </summary>
        public int SerialNumber { get; set; }

        /// <summary>
        /// 获取或设置 是否移除
        /// </summary>
        public bool Removed { get; set; }

        /// <summary>
        /// 获取或设置 客服名字
        /// </summary>
        public string StaffName { get; set; }

        /// <summary>
        /// 获取或设置 客服昵称
        /// </summary>
        public string StaffNickName { get; set; }

        /// <summary>
        /// 获取或设置 客户名字
        /// </summary>
        public string CustomerName { get; set; }
    }
}
