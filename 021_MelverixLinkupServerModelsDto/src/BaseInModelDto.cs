/*
 * Base for inbound DTOs; every subclass inherits a single Guid Id.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class BaseInModelDto
    {
        public Guid Id { get; set; }
    }
}
