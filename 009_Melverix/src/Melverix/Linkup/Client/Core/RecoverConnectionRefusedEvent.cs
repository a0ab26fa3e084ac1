using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 恢复连接重新上线被服务端拒绝时产生的事件对象
    /// </summary>
    public class RecoverConnectionRefusedEvent : PubSubEvent<RecoverConnectionRefusedEventArgs>
    {
    }

    /// <summary>
    /// 恢复连接重新上线被服务端拒绝时产生的事件对象的参数
    /// </summary>
    public class RecoverConnectionRefusedEventArgs
    {
        /// <summary>
        /// 获取或设置消息
        /// </summary>
        public string Message { get; set; }
    }
}
