/*
 * Replaces a cached customer's remark with the one in a server message and publishes
 * CustomerRemarkUpdatedEvent with the updated context. Unknown customers and messages no newer
 * than LastUpdatedTime are dropped before anything changes, so no event fires for them.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerRemarkUpdated
{
    internal class CustomerRemarkUpdatedHandler : SocketPackageHandler
    {
        public CustomerRemarkUpdatedHandler()
        {
            SetMessageType(MessageType.CustomerRemarkUpdated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerRemarkUpdatedMessage>(package.Content);
            var content = message.Content;

            var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId);

            if (customerContext == null)
            {
                return;
            }

            if (customerContext.LastUpdatedTime >= message.SentTime)
            {
                return;
            }

            // Stamped before the write, so any later customer message sent at or before this time
            // is rejected.
            customerContext.LastUpdatedTime = message.SentTime;

            customerContext.Customer.Remark = content.Remark;

            EventBus.GetEvent<CustomerRemarkUpdatedEvent>().Publish(new CustomerRemarkUpdatedEventArgs(customerContext));
        }
    }
}
