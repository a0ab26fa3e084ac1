using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerLastSessionMissingChanged
{
    /// <summary>
    /// Updates the last-session-missing flag of a tracked customer.
    /// </summary>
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

            var customerContext = CustomerContextService2.GetCustomerContext(content.CustomerId);

            if (customerContext == null)
            {
                return;
            }

            // Rejects stale messages but never advances LastUpdatedTime, so a later, older push of
            // another type can still apply.
            if (customerContext.LastUpdatedTime >= message.SentTime)
            {
                return;
            }

            customerContext.Customer.LastSessionMissing = content.LastSessionMissing;
        }
    }
}
