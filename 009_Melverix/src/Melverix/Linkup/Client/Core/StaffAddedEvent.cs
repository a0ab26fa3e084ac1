using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工添加事件
    /// </summary>
    public class StaffAddedEvent : PubSubEvent<StaffAddedEventArgs>
    {
    }
}
