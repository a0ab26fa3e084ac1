using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服人员删除事件
    /// </summary>
    public class StaffRemovedEvent : PubSubEvent<StaffRemovedEventArgs>
    {
    }
}
