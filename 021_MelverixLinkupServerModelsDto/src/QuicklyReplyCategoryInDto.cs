/*
 * Inbound category fields: a name, an owning staff id and a long ordering value.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class QuicklyReplyCategoryInDto : BaseInModelDto
    {
        public string Name { get; set; }
        public Guid StaffId { get; set; }
        public long NumericalOrder { get; set; }
    }
}
