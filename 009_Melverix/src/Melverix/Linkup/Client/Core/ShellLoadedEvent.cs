using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 表示当 Shell 视图已经被加载完成后产生的事件
    /// </summary>
    public class ShellLoadedEvent : PubSubEvent
    {
    }
}
