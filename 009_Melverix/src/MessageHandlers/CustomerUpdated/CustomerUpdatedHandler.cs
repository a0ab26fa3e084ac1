/*
 * Overwrites a cached customer's name and remark from a server message and publishes
 * CustomerUpdatedEvent. Unknown customers and messages no newer than LastUpdatedTime are dropped
 * first.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerUpdated
{
    internal class CustomerUpdatedHandler : SocketPackageHandler
    {
        public CustomerUpdatedHandler()
        {
            SetMessageType(MessageType.CustomerUpdated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerUpdatedMessage>(package.Content);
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

            customerContext.LastUpdatedTime = message.SentTime;

            // Both fields are copied as sent, so a null or empty name from the server replaces the
            // current one. By contrast, the external-data handler only overwrites Name with a
            // non-empty value.
            customerContext.Customer.Name = content.Name;
            customerContext.Customer.Remark = content.Remark;

            EventBus.GetEvent<CustomerUpdatedEvent>().Publish(new CustomerUpdatedEventArgs(customerContext));
        }
    }
}
