using System.Collections.ObjectModel;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Quick-reply category with its items, as the category tree shows them.
    /// </summary>
    public class QuicklyReplyCategoryAndItem : QuicklyReplyCategory
    {
        public ObservableCollection<QuicklyReplyItem> QuicklyReply { get; set; } = new ObservableCollection<QuicklyReplyItem>();
    }
}
