/*
 * Request arguments naming one dialog message, with an optional session scope.
 */
namespace Melverix.Linkup.ApiContract
{
    using System;

    public class ClearDialogMessageTranslatedContentArgs
    {
        /// <summary>
        /// 清除指定会话中指定消息的译文内容（若存在译文的话），
        /// 本参数明确了消息所处的会话，从而锁定了要清除的译文所属的会话上下文，
        /// 若参数为空，则会清除存在于全局上下文资源中的消息译文内容
        /// </summary>
        public Guid? SessionId { get; set; }
        /// <summary>
        /// Always required, unlike the nullable session scope above it.
        /// </summary>
        public Guid DialogMessageId { get; set; }
    }
}
