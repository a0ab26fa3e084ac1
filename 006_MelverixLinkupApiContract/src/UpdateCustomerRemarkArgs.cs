using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 更新 客户 备注
    /// </summary>
    public class UpdateCustomerRemarkArgs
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
        /// 客户备注
        /// </summary>
        public string Remark { get; set; }
    }
}
