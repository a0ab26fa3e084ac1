using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 机器人设置
    /// </summary>
    public class RobotSettings : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { set; get; }
        /// <summary>
        /// 机器人模式
        /// </summary>
        public EnumRobotMode Mode { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
