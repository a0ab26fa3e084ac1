using System;
using System.Collections.Generic;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 会话上下文
    /// </summary>
    public class SessionContextDto
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 技能组ID
        /// </summary>
        public Guid? SkillGroupId { get; set; }

        /// <summary>
        /// 客户填入的信息1
        /// </summary>
        public string CustomerFillInFieldBeforeStart1 { get; set; }

        /// <summary>
        /// 客户填入的信息2
        /// </summary>
        public string CustomerFillInFieldBeforeStart2 { get; set; }

        /// <summary>
        /// 客户填入的信息3
        /// </summary>
        public string CustomerFillInFieldBeforeStart3 { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 开始类型
        /// </summary>
        public EnumSessionStartType StartType { get; set; } = EnumSessionStartType.CustomerStarted;

        /// <summary>
        /// 会话遗失时用户的心跳没有更新
        /// </summary>
        public bool Missing { get; set; }

        /// <summary>
        /// 会话状态
        /// </summary>
        public EnumSessionStatus Status { get; set; } = EnumSessionStatus.Visiting;

        /// <summary>
        /// 坐席ID
        /// </summary>
        public Guid? StaffId { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 转接目标坐席ID
        /// </summary>
        public Guid? TransferTargetStaffId { get; set; }

        /// <summary>
        /// 在场协同的坐席上下文列表
        /// </summary>
        public List<Guid> StaffContextList { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public long LastUpdatedTime { get; set; }
    }
}
