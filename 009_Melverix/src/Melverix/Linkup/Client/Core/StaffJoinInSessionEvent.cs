using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服人员加入会话
    /// </summary>
    public class StaffJoinInSessionEvent : PubSubEvent<StaffJoinInSessionEventArgs>
    {
    }
}
