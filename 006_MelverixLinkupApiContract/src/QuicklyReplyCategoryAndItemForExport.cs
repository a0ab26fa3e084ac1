/*
 * Export shape for one named group of quick replies.
 */
namespace Melverix.Linkup.ApiContract
{
    using System.Collections.Generic;

    public class QuicklyReplyCategoryAndItemForExport
    {
        public string Name { get; set; }
        /// <summary>
        /// Starts as an empty list, so a category without items serializes as empty.
        /// </summary>
        public List<QuicklyReplyItemForExport> QuicklyReply { get; set; } = new List<QuicklyReplyItemForExport>();
    }
}
