using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Request to hand an existing chat session over to another staff member.
    /// </summary>
    public class TransferArgs
    {
        /// <summary>
        /// 转接会话ID
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// 转接目标的员工Id
        /// </summary>
        public Guid TargetStaffId { get; set; }
    }
}
