using System;

namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// Arguments for changing the password of the staff member named by StaffId.
    /// </summary>
    public class UpdatePasswordArgs {

        /// <summary>
        /// 员工ID
        /// </summary>
        public Guid StaffId { get; set; }

        /// <summary>
        /// 当前密码
        /// </summary>
        public string OldPassword { get; set; }

        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPassword { get; set; }
    }
}
