using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// A published client version; Version is compared with the running one.
    /// </summary>
    public class PublishedClientVersionDto
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string Version { get; set; }

        public string Url { get; set; }
    }
}
