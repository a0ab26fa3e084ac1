using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客服设置-提醒已更新事件。
    /// </summary>
    public class StaffPersonalSettings_RemindUpdatedEvent : PubSubEvent<StaffPersonalSettings_RemindUpdatedEventArgs>
	{

	}
}
