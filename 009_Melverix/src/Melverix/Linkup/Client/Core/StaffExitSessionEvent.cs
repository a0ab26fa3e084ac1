using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服人员退出会话事件
    /// </summary>
    public class StaffExitSessionEvent : PubSubEvent<StaffExitSessionEventArgs>
    {
    }

}
