/*
 * Argument object carrying only the Guid of the session being rejected.
 */
using System;

namespace Melverix.Linkup.ApiContract {
    public class RejectTransferringSessionArgs {

        /// <summary>
        /// 会话ID
        /// </summary>
        public Guid SessionId { get; set; }
    }
}
