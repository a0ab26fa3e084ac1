using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Asks for one stored dialog message to be translated between two languages.
    /// </summary>
    public class TranslateDialogMessageArgs
    {
        /// <summary>
        /// Nullable, so a request may name only the message and no session.
        /// </summary>
        public Guid? SessionId { get; set; }

        /// <summary>
        /// 对话消息ID
        /// </summary>
        public Guid DialogMessageId { get; set; }

        /// <summary>
        /// 从什么语言翻译
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// 翻译成什么语言
        /// </summary>
        public string To { get; set; }
    }
}
