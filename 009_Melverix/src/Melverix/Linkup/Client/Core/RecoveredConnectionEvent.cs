using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 恢复连接时产生的事件对象
    /// </summary>
    public class RecoveredConnectionEvent : PubSubEvent
    {
    }
}
