/*
 * Records a newly created leave-message session and its dialog message for a customer, then
 * publishes LeaveMessageSessionCreatedEvent. For a cached customer, the message is checked against
 * LastUpdatedTime, and the session is appended once the history list has loaded. An uncached
 * customer only triggers the event.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.LeaveMessageSessionCreated
{
    internal class LeaveMessageSessionCreatedHandler : SocketPackageHandler
    {
        public LeaveMessageSessionCreatedHandler()
        {
            SetMessageType(MessageType.LeaveMessageSessionCreated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<LeaveMessageSessionCreatedMessage>(package.Content);
            var content = message.Content;

            var customerContext = CustomerContextService.GetCustomerContext(content.SessionAndDialogMessage.CustomerId);

            if (customerContext != null)
            {
                // A stale message returns before publishing, whereas an unknown customer still
                // reaches the event.
                if (customerContext.LastUpdatedTime >= message.SentTime)
                {
                    return;
                }

                customerContext.LastUpdatedTime = message.SentTime;

                // A history list that has not loaded successfully is left untouched here.
                if (customerContext.HistorySessionListLoadSuccessful)
                {
                    customerContext.HistorySessionList.Add(content.SessionAndDialogMessage);
                }
            }

            EventBus.GetEvent<LeaveMessageSessionCreatedEvent>().Publish(new LeaveMessageSessionCreatedEventArgs(content.SessionAndDialogMessage));
        }
    }
}
