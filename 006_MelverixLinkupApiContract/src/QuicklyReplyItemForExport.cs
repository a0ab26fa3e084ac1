/*
 * Export shape for a single quick reply's name and content.
 */
namespace Melverix.Linkup.ApiContract
{
    public class QuicklyReplyItemForExport
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }
}
