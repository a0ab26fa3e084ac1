/*
 * Inbound error report: a site code, an optional staff Guid, a message and detail text.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class ClientExceptionInDto
    {
        public string SiteCode { get; set; }

        public Guid? StaffId { get; set; }

        public String Message { get; set; }

        public string Detail { get; set; }
    }
}
