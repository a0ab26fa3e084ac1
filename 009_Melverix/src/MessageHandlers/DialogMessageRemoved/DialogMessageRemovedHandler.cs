/*
 * Removes a dialog message from wherever the client holds it, then publishes
 * DialogMessageRemovedEvent. For a cached session with a fully loaded list, the message is removed
 * after a staleness check against the session's LastUpdatedTime. While the list is still loading,
 * only the buffered item is flagged as removed. Without a cached session, the customer's history
 * is used instead. The event goes out on every path except the stale one.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.DialogMessageRemoved
{
    internal class DialogMessageRemovedHandler : SocketPackageHandler
    {
        public DialogMessageRemovedHandler()
        {
            SetMessageType(MessageType.DialogMessageRemoved);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<DialogMessageRemovedMessage>(package.Content);
            var content = message.Content;

            var sessionContext = SessionContextService.GetSessionContext(content.SessionId);

            if (sessionContext != null)
            {
                // When neither flag is set, nothing is changed locally, yet the event below still
                // fires.
                if (sessionContext.DialogMessageLoadedSuccessful || sessionContext.DialogMessageLoading)
                {
                    if (sessionContext.DialogMessageLoadedSuccessful)
                    {
                        if (sessionContext.LastUpdatedTime >= message.SentTime)
                        {
                            return;
                        }

                        sessionContext.LastUpdatedTime = message.SentTime;

                        sessionContext.RemoveMessage(content.DialogMessageId);
                    }
                    else if (sessionContext.DialogMessageLoading)
                    {
                        // No staleness check or timestamp update happens on this path. The
                        // buffered item is flagged rather than taken out, and an id not in the
                        // buffer is ignored.
                        var item = sessionContext.DialogMessageLoadingBuffer.Get(content.DialogMessageId);
                        if (item != null)
                        {
                            item.Removed = true;
                        }
                    }
                }
            }
            else
            {
                var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId);
                if (customerContext != null)
                {
                    customerContext.RemoveDialogMessageInHistory(content.DialogMessageId);
                }
            }

            // The first argument is always null here, even when a session context was found.
            EventBus.GetEvent<DialogMessageRemovedEvent>().Publish(new DialogMessageRemovedEventArgs(null, content.CustomerId, content.DialogMessageId));
        }
    }
}
