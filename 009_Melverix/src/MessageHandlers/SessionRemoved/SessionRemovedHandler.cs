/*
 * Drops a session from the client. It is removed from the owning customer's history when that
 * customer is cached, and from the session context service in every case. No staleness check is
 * done and no event is published.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.SessionRemoved
{
    internal class SessionRemovedHandler : SocketPackageHandler
    {
        public SessionRemovedHandler()
        {
            SetMessageType(MessageType.SessionRemoved);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<SessionRemovedMessage>(package.Content);
            var content = message.Content;

            var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId);

            if (customerContext != null)
            {
                customerContext.RemoveSessionInHistory(content.SessionId);
            }

            // Runs even when the customer lookup failed.
            SessionContextService.RemoveSession(content.SessionId);
        }
    }
}
