/*
 * Request payload that pairs one skill group ID with an array of staff IDs.
 */
using System;

namespace Melverix.Linkup.ApiContract
{
    public class AddStaffListToSkillGroupArgs
    {
        public Guid SkillGroupId { get; set; }

        public Guid[] StaffIdArray { get; set; }
    }
}
