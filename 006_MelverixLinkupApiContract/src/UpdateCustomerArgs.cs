using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 更新 客户 信息
    /// </summary>
    public class UpdateCustomerArgs
    {
        /// <summary>
        /// 客户 Id
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 操作员工 Id
        /// </summary>
        public Guid StaffId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 客户备注
        /// </summary>
        public string Remark { get; set; }
    }
}
