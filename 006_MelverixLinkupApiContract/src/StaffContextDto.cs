using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// Snapshot of one staff member's presence. Online and Status are separate fields, so both must
    /// be set.
    /// </summary>
    public class StaffContextDto
    {
        /// <summary>
        /// 员工
        /// </summary>
        public StaffSimplifiedOutDto Staff { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public bool Online { get; set; }

        /// <summary>
        /// 上线状态
        /// </summary>
        public EnumStaffOnlineStatus Status { get; set; }

        /// <summary>
        /// 状态变化的时间
        /// </summary>
        public DateTime StatusChangedTime { get; set; }

        /// <summary>
        /// 上下文最新更新的时间
        /// </summary>
        public long LastUpdatedTime { get; set; }
    }
}
