/*
 * Argument object whose single member is the Guid of the waiting session.
 */
using System;

namespace Melverix.Linkup.ApiContract {
    public class RejectWaitingSessionArgs {

        /// <summary>
        /// 会话标识
        /// </summary>
        public Guid SessionId { get; set; }
    }
}
