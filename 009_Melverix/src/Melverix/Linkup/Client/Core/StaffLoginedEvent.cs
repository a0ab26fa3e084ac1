using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服已登录时产生的事件对象
    /// </summary>
    public class StaffLoginedEvent : PubSubEvent
    {
    }
}
