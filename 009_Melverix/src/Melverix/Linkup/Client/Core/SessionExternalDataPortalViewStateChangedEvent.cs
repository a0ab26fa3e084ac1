using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 会话外部资料门户视图状态发生变更时产生的事件对象
    /// </summary>
    public class SessionExternalDataPortalViewStateChangedEvent : PubSubEvent<SessionExternalDataPortalViewStateChangedEventArgs>
    {
    }

    /// <summary>
    /// 会话外部资料门户视图状态发生变更时产生的事件对象的参数
    /// </summary>
    public class SessionExternalDataPortalViewStateChangedEventArgs
    {
        /// <summary>
        /// 获取或设置控件是否可见
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 初始化 <see cref="SessionExternalDataPortalViewStateChangedEventArgs"/> 类的新实例
        /// </summary>
        /// <param name="visible">控件是否可见</param>
        public SessionExternalDataPortalViewStateChangedEventArgs(bool visible)
        {
            // Visible carries the new state of the portal view, true when it should be shown and
            // false when hidden.
            Visible = visible;
        }
    }
}
