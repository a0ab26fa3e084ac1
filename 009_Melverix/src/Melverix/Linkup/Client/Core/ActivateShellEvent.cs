using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 激活主界面
    /// </summary>
    public class ActivateShellEvent : PubSubEvent
    {
    }
}
