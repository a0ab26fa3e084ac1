using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 初始化完成事件收集类
    /// </summary>
    public class InitializeCompleteEvent : PubSubEvent<InitializeCompleteEventArgs>
    {

    }
}
