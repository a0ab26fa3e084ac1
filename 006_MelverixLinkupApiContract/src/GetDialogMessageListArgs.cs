/*
 * Argument object of a session Guid plus a bool flag, which defaults to false unless set.
 */
using System;

namespace Melverix.Linkup.ApiContract {
    public class GetDialogMessageListArgs {
        /// <summary>
        /// 会话ID
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// 是否排除类型为“系统”的对话信息
        /// </summary>
        public bool ExceptDialogTypeSystem { get; set; }
    }
}
