/*
 * Describes one domain: its contact details, how many sites and staff it may have, when it was
 * created, whether it is removed, and the time, IP address and location of a staff login. The
 * login time is nullable.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class DomainOutDto
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string ContactPerson { get; set; }

        public string Email { get; set; }

        public string Cellphone { get; set; }

        public int MaxSiteCount { get; set; }

        public int MaxStaffCount { get; set; }

        public DateTime CreateTime { get; set; }

        public bool Removed { get; set; }

        public DateTime? StaffLastLoginTime { get; set; }

        public string StaffLastLoginIPAddress { get; set; }

        public string StaffLastLoginLocation { get; set; }
    }
}
