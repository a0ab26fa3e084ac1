/*
 * Outbound category that also holds its reply items as a nested list, on the shared output base.
 */
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class QuicklyReplyCategoryAndItemOutDto : BaseOutModelDto
    {
        public string Name { get; set; }
        public Guid StaffId { get; set; }
        public long NumericalOrder { get; set; }
        public List<QuicklyReplyItemOutDto> QuicklyReply { get; set; }
    }
}
