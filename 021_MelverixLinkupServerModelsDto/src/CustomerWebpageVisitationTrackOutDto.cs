/*
 * One page a customer visited on a site, with its URL, title and visit time.
 * CustomerWebpageVisitationTrackContent carries it.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class CustomerWebpageVisitationTrackOutDto : BaseOutModelDto
    {
        public Guid SiteId { get; set; }

        public Guid CustomerId { get; set; }

        public string Url { get; set; }

        public string Title { get; set; }

        public DateTime VisitedTime { get; set; }
    }
}
