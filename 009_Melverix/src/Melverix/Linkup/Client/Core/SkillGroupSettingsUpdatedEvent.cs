using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 技能组会话设置发生更新时产生的事件对象
    /// </summary>
    public class SkillGroupSettingsUpdatedEvent : PubSubEvent
    {
    }
}
