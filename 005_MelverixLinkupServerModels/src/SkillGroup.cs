using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 技能组
    /// </summary>
    public class SkillGroup : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { set; get; }

        /// <summary>
        /// 技能组的名称
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { set; get; }

        /// <summary>
        /// 客户端显示技能组名称
        /// </summary>
        [Required]
        public string DisplayNameForCustomer { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(500)]
        public string Remark { set; get; }

        /// <summary>
        /// 排序值
        /// </summary>
        public long NumericalOrder { set; get; }

        /// <summary>
        /// 该技能组的坐席列表
        /// </summary>
        public virtual ICollection<SkillGroupStaff> SkillGroupStaff { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }
    }
}
