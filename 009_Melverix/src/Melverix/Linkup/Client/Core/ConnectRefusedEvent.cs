using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 建立主连接被服务端拒绝时产生的事件对象
    /// </summary>
    public class ConnectRefusedEvent : PubSubEvent<ConnectRefusedEventArgs>
    {
    }

    /// <summary>
    /// 建立主连接被服务端拒绝时产生的事件对象的参数
    /// </summary>
    public class ConnectRefusedEventArgs
    {
        /// <summary>
        /// 获取或设置消息
        /// </summary>
        public string Message { get; set; }
    }
}
