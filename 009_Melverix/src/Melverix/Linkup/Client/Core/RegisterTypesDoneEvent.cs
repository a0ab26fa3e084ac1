using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 类型已成功被注册时产生的事件对象
    /// </summary>
    public class RegisterTypesDoneEvent : PubSubEvent
    {
    }
}
