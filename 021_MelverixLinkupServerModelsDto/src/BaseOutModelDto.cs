/*
 * Base for outbound DTOs, carrying DomainId alongside the Id.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class BaseOutModelDto
    {
        public Guid Id { get; set; }

        public Guid DomainId { get; set; }
    }
}
