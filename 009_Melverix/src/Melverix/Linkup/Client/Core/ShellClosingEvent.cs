using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 表示正在关闭应用程序主界面时触发的事件
    /// </summary>
    public class ShellClosingEvent : PubSubEvent<ShellClosingEventArgs>
    {
    }

    /// <summary>
    /// 表示正在关闭应用程序主界面时触发的事件的参数
    /// </summary>
    public class ShellClosingEventArgs
    {
        /// <summary>
        /// 获取或设置子项计数
        /// </summary>
        public int Count { get; set; }
    }
}
