/*
 * Per-site settings for a simulated waiting queue: an on/off switch and the lower and upper bounds
 * of the displayed queue count, linked to the owning Site.
 */
using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 【 模拟等待排队的客户】的配置
    /// 每个站点一行记录
    /// </summary>
    public class SiteSettings_FakeCustomerWaitingQueue : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { set; get; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool Enabled { set; get; }

        /// <summary>
        /// 显示的排队客户数量下限
        /// </summary>
        [DefaultValue(5)]
        public int MinQueueCount { set; get; }
        /// <summary>
        /// 显示的排队客户数量上限
        /// </summary>
        [DefaultValue(10)]
        public int MaxQueueCount { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }

        /// <summary>
        /// Assigns the same 5 and 10 that the DefaultValue attributes name, because those
        /// attributes do not set values themselves; Enabled stays false.
        /// </summary>
        public SiteSettings_FakeCustomerWaitingQueue()
        {
            MinQueueCount = 5;
            MaxQueueCount = 10;
        }
    }
}
