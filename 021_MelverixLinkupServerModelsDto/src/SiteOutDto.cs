/*
 * Output view of a site: its code, name, login authorization mode, creation time and Removed flag.
 */
using System;
namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteOutDto : BaseOutModelDto
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public Infrastructure.EnumSiteLoginAuthorization SiteLoginAuthorization { get; set; }

        public DateTime CreateTime { get; set; }

        public bool Removed { get; set; }
        /// <summary>
        /// This and the next two fields describe the last staff login; the time is nullable, so a
        /// site can have none.
        /// </summary>
        public DateTime? StaffLastLoginTime { get; set; }
        public string StaffLastLoginIPAddress { get; set; }
        public string StaffLastLoginLocation { get; set; }
    }
}
