/*
 * Request payload that pairs one site ID with an array of staff IDs. Neither property has a
 * default, so an unset StaffIdArray stays null.
 */
using System;

namespace Melverix.Linkup.ApiContract
{
    public class AddStaffListToSiteLoginAppointedListArgs
    {
        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public Guid[] StaffIdArray { get; set; }
    }
}
