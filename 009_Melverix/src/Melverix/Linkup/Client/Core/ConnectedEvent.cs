using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 连接到服务端时产生的事件对象
    /// </summary>
    public class ConnectedEvent : PubSubEvent
    {
    }
}
