/*
 * Input for saving a staff member's favourite file: its name, extension, optional size,
 * description, URL and whether it is shared.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class FavouriteFileInDto : BaseInModelDto
    {
        public Guid StaffId { get; set; }

        public string Name { get; set; }

        public string Extension { get; set; }

        public double? Size { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }

        public bool Shared { get; set; }
    }
}
