/*
 * Sets a cached customer's UI language from a server message. Messages for customers not in the
 * local cache, or sent no later than the context's LastUpdatedTime, are dropped. Nothing is
 * published, so views relying on the value must read it from the context.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerUILanguageUpdated
{
    internal class CustomerUILanguageUpdatedHandler : SocketPackageHandler
    {
        public CustomerUILanguageUpdatedHandler()
        {
            SetMessageType(MessageType.CustomerUILanguageUpdated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerUILanguageUpdatedMessage>(package.Content);
            var content = message.Content;

            // Lookup is by customer id only, and a missing context ends handling with no change.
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

            customerContext.Customer.CustomerUILanguage = content.CustomerUILanguage;
            customerContext.LastUpdatedTime = message.SentTime;
        }
    }
}
