using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服人员活动状态改变事件
    /// </summary>
    public class StaffActivatedEvent : PubSubEvent<StaffActivatedEventArgs>
    {
    }
}
