/*
 * Inbound robot item fields, including DomainId, which the output form does not carry.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class RobotItemInDto : BaseInModelDto
    {
        public Guid DomainId { get; set; }

        /// <summary>
        /// ParentId is nullable, so an item may be sent with no parent set.
        /// </summary>
        public Guid? ParentId { get; set; }

        public string Language { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public long NumericalOrder { get; set; }
    }
}
