/*
 * Inbound record of one page visit, tied to session and customer Guids. VisitedTime is
 * non-nullable, so it defaults to DateTime.MinValue.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerWebpageVisitationTrackInDto : BaseInModelDto
    {
        public Guid SessionId { get; set; }

        public Guid CustomerId { get; set; }

        public string Url { get; set; }

        public string Title { get; set; }

        public DateTime VisitedTime { get; set; }
    }
}
