/*
 * Applies a customer's external identity data, pushed by the server, to the cached customer
 * context and announces the change. The package is deserialized and the context is looked up by
 * customer id. Messages for unknown customers, or messages no newer than the context's
 * LastUpdatedTime, are dropped before any field is written or CustomerExternalDataUpdatedEvent is
 * published.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerExternalDataUpdated
{
    internal class CustomerExternalDataUpdatedHandler : SocketPackageHandler
    {
        public CustomerExternalDataUpdatedHandler()
        {
            SetMessageType(MessageType.ExternalDataUpdated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerExternalDataUpdatedMessage>(package.Content);
            var content = message.Content;

            var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId);

            if (customerContext == null)
            {
                return;
            }

            // Equal timestamps count as stale too. The other customer handlers here compare and
            // advance the same LastUpdatedTime, so a newer update of any kind blocks this one.
            if (customerContext.LastUpdatedTime >= message.SentTime)
            {
                return;
            }

            customerContext.LastUpdatedTime = message.SentTime;

            customerContext.Customer.ExternalId = content.ExternalId;
            customerContext.Customer.ExternalName = content.ExternalName;
            customerContext.Customer.ExternalData = content.ExternalData;

            // A null or empty external name leaves the display name as it was, while ExternalName
            // itself is still overwritten above.
            if (!string.IsNullOrEmpty(content.ExternalName))
            {
                customerContext.Customer.Name = content.ExternalName;
            }

            EventBus.GetEvent<CustomerExternalDataUpdatedEvent>().Publish(new CustomerExternalDataUpdatedEventArgs(customerContext));
        }
    }
}
