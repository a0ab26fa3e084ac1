using System;

namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// Only DialogMessageId must be given; SessionId is nullable and may be left out.
    /// </summary>
    public class RemoveDialogMessageArgs {

        /// <summary>
        /// 会话ID
        /// 回话ID和对话ID，给谁传呢？这取决于实现细节
        /// </summary>
        public Guid? SessionId { get; set; }

        /// <summary>
        /// 对话ID
        /// </summary>
        public Guid DialogMessageId { get; set; }

    }

    /// <summary>
    /// Unlike the arguments, this result always carries a non-nullable SessionId.
    /// </summary>
    public class RemoveDialogMessageResult {
        /// <summary>
        /// 会话ID
        /// 回话ID和对话ID，给谁传呢？这取决于实现细节
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// 对话ID
        /// </summary>
        public Guid DialogMessageId { get; set; }

    }
}
