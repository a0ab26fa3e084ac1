using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 封锁访客 入参
    /// </summary>
    public class BlockCustomerArgs
    {
        /// <summary>
        /// 访客Id
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 封锁操作员工Id
        /// </summary>
        public Guid BlockedByStaffId { get; set; }
    }
}
