/*
 * Outbound counterpart of the category input, with the same three fields on the output base.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class QuicklyReplyCategoryOutDto : BaseOutModelDto
    {
        public string Name { get; set; }
        public Guid StaffId { get; set; }
        public long NumericalOrder { get; set; }
    }
}
