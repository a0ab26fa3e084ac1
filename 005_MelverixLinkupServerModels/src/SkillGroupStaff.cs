using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 技能组及其工单员
    /// </summary>
    public class SkillGroupStaff : BaseModel
    {
        /// <summary>
        /// 技能组 Id
        /// </summary>
        [Required]
        public System.Guid SkillGroupId { get; set; }

        /// <summary>
        /// 工单员 Id
        /// </summary>
        [Required]
        public System.Guid StaffId { get; set; }



        /// <summary>
        /// Navigation to the skill group named by SkillGroupId; virtual so EF Core can lazy-load it
        /// when proxies are enabled.
        /// </summary>
        public virtual SkillGroup SkillGroup { get; set; }

        /// <summary>
        /// Navigation to the staff member named by StaffId; each row links exactly one staff to one
        /// skill group.
        /// </summary>
        public virtual Staff Staff { get; set; }
    }

}
