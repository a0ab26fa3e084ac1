using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 同步客户端指定数据加载完成时产生的事件对象
    /// </summary>
    public class LoaderSynchronizeCompleteEvent : PubSubEvent
    {
    }
}
