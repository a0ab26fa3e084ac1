using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 表示当隐藏 Shell 视图蒙版时产生的事件
    /// </summary>
    public class ShellMaskHidEvent : PubSubEvent
    {
    }
}
