/*
 * Pairs one site id with one staff id as an output record.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteLoginAppointedStaffDto : BaseOutModelDto
    {
        public Guid SiteId { get; set; }
        public Guid StaffId { get; set; }
    }
}
