using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class OfficialInformationDto
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }
    }
}
