using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 同步客户端指定的数据加载发生错误时产生的事件对象
    /// </summary>
    public class LoaderSynchronizeErrorEvent : PubSubEvent<SynchronizerErrorEventArgs>
    {
    }
}
