/*
 * A favourite file as the server returns it. It holds the input fields plus the site, the creation
 * time, and the name and account of the staff member who owns it.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class FavouriteFileOutDto : BaseOutModelDto
    {
        public Guid StaffId { get; set; }

        public Guid SiteId { get; set; }

        public string Name { get; set; }

        public string Extension { get; set; }

        public double? Size { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }

        public bool Shared { get; set; }

        public DateTime CreateTime { get; set; }

        public string StaffName { get; set; }

        public string StaffAccount { get; set; }
    }
}
