/*
 * Outbound reply item with the same fields as the input form; lists of these nest inside the
 * category-and-item output.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class QuicklyReplyItemOutDto : BaseOutModelDto
    {
        public Guid QuicklyReplyCategoryId { get; set; }
        public Guid StaffId { get; set; }
        public long NumericalOrder { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
    }
}
