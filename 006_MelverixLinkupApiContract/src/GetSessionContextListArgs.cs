using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// 获取处理会话列表（含会话内容）的参数
    /// </summary>
    public class GetSessionContextListArgs {

        /// <summary>
        /// 员工标识，如果不为空则检索指定员工的处理会话列表（含内容）
        /// </summary>
        public Guid? StaffId { get; set; }

        /// <summary>
        /// 会话状态，如果不为空则只检索指定状态的处理会话列表（含内容）
        /// </summary>
        public EnumSessionStatus? Status { get; set; }
    }
}
