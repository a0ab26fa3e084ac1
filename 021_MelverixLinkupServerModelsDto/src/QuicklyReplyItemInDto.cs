/*
 * Inbound reply item that links a name and content to a category and a staff id, with a long
 * ordering value.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class QuicklyReplyItemInDto : BaseInModelDto
    {
        public Guid QuicklyReplyCategoryId { get; set; }
        public Guid StaffId { get; set; }
        public long NumericalOrder { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
    }
}
