using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 技能组功能设置
    /// </summary>
    public class SkillGroupSettings : BaseModel
    {
        /// <summary>
        /// 所属站点ID
        /// </summary>
        [Required]
        public Guid SiteId { set; get; }

        /// <summary>
        /// 是否开启了技能组功能
        /// </summary>
        public bool Enabled { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
