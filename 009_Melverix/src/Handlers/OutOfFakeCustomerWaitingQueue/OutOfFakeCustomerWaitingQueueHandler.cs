/*
 * Handles the server notice that a session has left the fake-customer waiting queue. It
 * deserializes the package and finds the session by id. The message is dropped if its SentTime is
 * not newer than the session's LastUpdatedTime. Otherwise the handler stamps that time, clears
 * InFakeCustomerWaitingQueue and publishes OutOfFakeCustomerWaitingQueueEvent carrying the
 * session.
 */
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.SocketContract;

namespace Handlers.OutOfFakeCustomerWaitingQueue
{
    // 客户被移出水军待接入队列
    internal class OutOfFakeCustomerWaitingQueueHandler : SocketPackageHandling.SocketPackageHandler
    {
        public OutOfFakeCustomerWaitingQueueHandler() {
            SetMessageType(MessageType.OutOfFakeCustomerWaitingQueueReceived);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<OutOfFakeCustomerWaitingQueueMessage>(package.Content);
            var messageContent = message.Content;

            var sessionContext = SessionContextService.GetSessionContext(messageContent.SessionId);
            if (null == sessionContext) {
                return;
            }

            if (sessionContext.LastUpdatedTime >= message.SentTime) {
                return;
            }

            // 更新最后更新时间
            sessionContext.LastUpdatedTime = message.SentTime;

            // The flag is cleared before publishing so subscribers already see the session outside
            // the queue.
            sessionContext.InFakeCustomerWaitingQueue = false;
            
            EventBus.GetEvent<OutOfFakeCustomerWaitingQueueEvent>()
                .Publish(new OutOfFakeCustomerWaitingQueueEventArgs(sessionContext));
        }
    }
}
