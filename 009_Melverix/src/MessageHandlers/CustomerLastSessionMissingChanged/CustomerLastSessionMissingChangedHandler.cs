/*
 * Updates the cached customer's LastSessionMissing flag from a server message when the customer is
 * known and the message is newer than the context's LastUpdatedTime. Nothing is published, so the
 * change is visible only to code that reads the context afterwards.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerLastSessionMissingChanged
{
    internal class CustomerLastSessionMissingChangedHandler : SocketPackageHandler
    {
        public CustomerLastSessionMissingChangedHandler()
        {
            SetMessageType(MessageType.CustomerLastSessionMissingChanged);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerLastSessionMissingChangedMessage>(package.Content);
            var content = message.Content;

            // An id with no cached context means the customer is not tracked locally, and the
            // message is discarded without effect.
            var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId);

            if (customerContext == null)
            {
                return;
            }

            // Stale messages are dropped, and LastUpdatedTime is advanced after applying this
            // one.
            if (customerContext.LastUpdatedTime >= message.SentTime)
            {
                return;
            }

            customerContext.Customer.LastSessionMissing = content.LastSessionMissing;
            customerContext.LastUpdatedTime = message.SentTime;
        }
    }
}
