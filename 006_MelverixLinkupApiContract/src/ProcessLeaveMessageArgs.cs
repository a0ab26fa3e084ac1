using System;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 处理留言 参数
    /// </summary>
    public class ProcessLeaveMessageArgs
    {
        /// <summary>
        /// 留言Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 是否已经处理
        /// </summary>
        public bool Processed { get; set; }
        /// <summary>
        /// 已经处理备注
        /// </summary>
        public string ProcessedRemark { get; set; }
        /// <summary>
        /// 被哪个客服处理
        /// </summary>
        public Guid ProcessedStaffId { get; set; }
    }
}
