/*
 * Combines a skill group's name and customer-facing display name with its staff memberships as
 * SkillGroupStaffDto items; the collection is virtual and uninitialized, so it may be null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SkillGroupAndStaffOutDto : BaseOutModelDto
    {
        public string Name { get; set; }
        /// <summary>
        /// 在客户端显示的名称。
        /// </summary>
        public string DisplayNameForCustomer { get; set; }
        /// <summary>
        /// 哪些客服属于此技能组？
        /// </summary>
        public virtual ICollection<SkillGroupStaffDto> SkillGroupStaff { get; set; }
    }
}
