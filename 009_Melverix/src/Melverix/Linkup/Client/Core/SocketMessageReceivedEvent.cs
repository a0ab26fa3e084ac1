/*
 * Prism pub-sub event through which received socket packages are passed, wrapped in
 * SocketMessageReceivedEventArgs.
 */
namespace Melverix.Linkup.Client.Core
{
    using Prism.Events;
    using Melverix.Linkup.SocketContract;

    /// <summary>
    /// Socket接收数据事件
    /// </summary>
    public class SocketMessageReceivedEvent : PubSubEvent<SocketMessageReceivedEventArgs>
    {
        public SocketMessageReceivedEvent()
            : base()
        {
        }
    }
}
