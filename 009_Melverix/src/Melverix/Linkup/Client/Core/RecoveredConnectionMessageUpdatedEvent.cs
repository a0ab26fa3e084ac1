using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 恢复连接消息发生更新时产生的事件对象
    /// </summary>
    public class RecoveredConnectionMessageUpdatedEvent : PubSubEvent
    {
    }
}
