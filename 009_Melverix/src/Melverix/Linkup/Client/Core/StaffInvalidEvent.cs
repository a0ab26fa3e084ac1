using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服人员失效事件
    /// </summary>
    public class StaffInvalidEvent : PubSubEvent<StaffInvalidEventArgs>
    {
    }

}
