/*
 * Staff session contract covering Connect, Stop, starting receive-queue processing, and sending
 * MessageBase messages.
 */
using Melverix.Linkup.SocketContract;

namespace Melverix.Linkup.Client.Core
{
    public interface IStaffSessionService
    {
        void Connect();

        void Stop();

        /// <summary>
        /// 开启消息列队处理
        /// </summary>
        void StartReceiverMessageQueueProcess();

        void Send(MessageBase msg);
    }
}
