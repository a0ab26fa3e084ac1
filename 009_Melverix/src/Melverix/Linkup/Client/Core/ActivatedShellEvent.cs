using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 表示当 Shell 视图已被激活后产生的事件
    /// </summary>
    public class ActivatedShellEvent : PubSubEvent
    {
    }
}
