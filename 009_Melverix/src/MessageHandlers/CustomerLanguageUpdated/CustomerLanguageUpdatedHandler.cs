/*
 * Copies a customer's content language and translation target from a server message onto the
 * cached customer context. Unknown customers and messages sent no later than the context's
 * LastUpdatedTime are skipped. No event is published, so listeners see the new values only when
 * they next read the context.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerLanguageUpdated
{
    internal class CustomerLanguageUpdatedHandler : SocketPackageHandler
    {
        public CustomerLanguageUpdatedHandler()
        {
            SetMessageType(MessageType.CustomerLanguageUpdated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerLanguageUpdatedMessage>(package.Content);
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

            // Advanced before the fields are written, so the next customer message of any kind is
            // judged against this send time.
            customerContext.LastUpdatedTime = message.SentTime;

            customerContext.Customer.ContentLanguage = content.ContentLanguage;
            customerContext.Customer.TranslateContentToLanguage = content.TranslateContentToLanguage;
        }
    }
}
