/*
 * Stores the text a customer is typing, taken from a server message, on the cached session
 * context. Unlike the customer handlers, staleness is judged against the session's own
 * LastUpdatedTime. Unknown sessions, and messages sent no later than that time, are ignored, and
 * no event is published.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerTyping
{
    internal class CustomerTypingHandler : SocketPackageHandler
    {
        public CustomerTypingHandler()
        {
            SetMessageType(MessageType.CustomerTyping);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerTypingMessage>(package.Content);
            var content = message.Content;

            var sessionContext = SessionContextService.GetSessionContext(content.SessionId);

            if (sessionContext == null)
            {
                return;
            }

            if (sessionContext.LastUpdatedTime >= message.SentTime)
            {
                return;
            }

            sessionContext.LastUpdatedTime = message.SentTime;

            // Overwrites the previous value rather than adding to it.
            sessionContext.CustomerTyping = content.Content;
        }
    }
}
