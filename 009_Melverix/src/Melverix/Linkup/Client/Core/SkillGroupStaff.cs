using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Link record joining one skill group to one staff member by id.
    /// </summary>
    public class SkillGroupStaff : BaseModel
    {

        /// <summary>
        /// ⼯号组Uid
        /// </summary>
        public Guid SkillGroupId { get; set; }
        /// <summary>
        /// ⼯号Uid
        /// </summary>
        public Guid StaffId { get; set; }
    }
}
