/*
 * Request payload that pairs one role ID with an array of staff IDs.
 */
using System;

namespace Melverix.Linkup.ApiContract
{
    public class AddStaffListToRoleArgs
    {
        public Guid RoleId { get; set; }

        public Guid[] StaffIdArray { get; set; }
    }
}
