/*
 * Applies a customer's online flag, status, status-change time and LastSessionMissing from a
 * server message. It then publishes CustomerStatusChangedEvent with the status before and after.
 * Messages for unknown customers, messages that change neither status nor online flag, and
 * messages no newer than LastUpdatedTime all return early without publishing.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerStatusChanged
{
    internal class CustomerStatusChangedHandler : SocketPackageHandler
    {
        public CustomerStatusChangedHandler()
        {
            SetMessageType(MessageType.CustomerStatusChanged);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerStatusChangedMessage>(package.Content);
            var content = message.Content;

            var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId);

            if (customerContext == null)
            {
                return;
            }

            // Read before any write so the event can carry the prior status alongside the new one.
            var oldStatus = customerContext.Status;

            // An unchanged status and online flag end here, so StatusChangedTime and
            // LastSessionMissing are not updated either, nor is LastUpdatedTime advanced.
            if (oldStatus == content.Status && customerContext.Online == content.Online)
            {
                return;
            }

            // Staleness is tested only after the no-change test. A message that changes just the
            // online flag still passes and publishes an event whose old and new status match.
            if (customerContext.LastUpdatedTime >= message.SentTime)
            {
                return;
            }

            customerContext.LastUpdatedTime = message.SentTime;

            customerContext.Online = content.Online;
            customerContext.Status = content.Status;
            customerContext.StatusChangedTime = content.StatusChangedTime;
            customerContext.Customer.LastSessionMissing = content.LastSessionMissing;

            EventBus.GetEvent<CustomerStatusChangedEvent>().Publish(new CustomerStatusChangedEventArgs(customerContext ,oldStatus, customerContext.Status));
        }
    }
}
