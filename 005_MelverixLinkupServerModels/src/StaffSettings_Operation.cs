using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 坐席的个人设置中的“访客会话”（仅限于坐席端客户端）
    /// 每个站点下的坐席的配置
    /// </summary>
    public class StaffSettings_Operation : BaseModel
    {
        /// <summary>
        /// 坐席ID
        /// </summary>
        public Guid StaffId { set; get; }


        /// <summary>
        /// 【双击访客】发起会话，默认开启
        /// </summary>
        [Required]
        public bool DoubleClickVisitCustomerToStartInvite { set; get; } = true;
        /// <summary>
        /// 【自动移除离线访客】，默认开启
        /// </summary>
        [Required]
        public bool AutoRemoveOfflineCustomer { set; get; } = true;
        /// <summary>
        /// 【自动移除离线访客】，超时时常，默认15分钟
        /// </summary>
        [Required]
        public int AutoRemoveOfflineCustomerMinute { set; get; } = 15;
        /// <summary>
        /// 【自动将服务状态切换为即将离开】，默认开启
        /// </summary>
        [Required]
        public bool AutoTurnStatusIntoLeaving { set; get; } = true;
        /// <summary>
        /// 【自动将服务状态切换为即将离开】，超时时长，默认5分钟
        /// </summary>
        [Required]
        public int AutoTurnStatusIntoLeavingMinute { set; get; } = 5;


        /// <summary>
        /// 坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
    }
}
