/*
 * Copies a dialog message's translation result onto the locally held copy of that message, if any,
 * and publishes DialogMessageTranslatedEvent with the same values. The message is looked up in the
 * session's loaded list, or in its loading buffer while a load runs. Failing a cached session, it
 * is looked up in the customer's history when a customer id is given. No LastUpdatedTime check is
 * made, so every translation message is applied and published.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using Melverix.Linkup.Common;
using Melverix.Linkup.Languages;
using SocketPackageHandling;

namespace MessageHandlers.DialogMessageTranslated
{
    internal class DialogMessageTranslatedHandler : SocketPackageHandler
    {
        public DialogMessageTranslatedHandler()
        {
            SetMessageType(MessageType.DialogMessageTranslated);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<DialogMessageTranslatedContentMessage>(package.Content);
            var content = message.Content;

            var sessionContext = SessionContextService.GetSessionContext(content.SessionId);

            if (sessionContext != null)
            {
                DialogMessage targetMessage = null;
                // If both flags are set, the loaded list wins because it is tested first. If
                // neither is set, targetMessage stays null and nothing is written.
                if (sessionContext.DialogMessageLoadedSuccessful || sessionContext.DialogMessageLoading)
                {
                    if (sessionContext.DialogMessageLoadedSuccessful)
                    {
                        targetMessage = sessionContext.DialogMessageList.Get(content.DialogMessageId);
                    }
                    else if (sessionContext.DialogMessageLoading)
                    {
                        targetMessage = sessionContext.DialogMessageLoadingBuffer.Get(content.DialogMessageId);
                    }
                }

                if (targetMessage != null)
                {
                    targetMessage.Translated = content.Translated;
                    targetMessage.ContentLanguage = content.ContentLanguage;
                    targetMessage.TranslatedContent = content.TranslatedContent;
                    targetMessage.TranslatedContentLanguage = content.TranslatedContentLanguage;
                }
            }
            else if (content.CustomerId.HasValue)
            {
                var customerContext = CustomerContextService.GetCustomerContext(content.CustomerId.Value);
                if (customerContext != null)
                {
                    var targetMessage = customerContext.GetDialogMessageInHistory(content.DialogMessageId);
                    if (targetMessage != null)
                    {
                        targetMessage.Translated = content.Translated;
                        targetMessage.ContentLanguage = content.ContentLanguage;
                        targetMessage.TranslatedContent = content.TranslatedContent;
                        targetMessage.TranslatedContentLanguage = content.TranslatedContentLanguage;
                    }
                }
            }

            // The event is built from the message content rather than the local copy, so listeners
            // receive the values even when no local message was found.
            var args = new DialogMessageTranslatedEventArgs(content.SessionId, content.DialogMessageId);
            args.CustomerId = content.CustomerId;
            args.Translated = content.Translated;
            args.ContentLanguage = content.ContentLanguage;
            args.TranslatedContent = content.TranslatedContent;
            args.TranslatedContentLanguage = content.TranslatedContentLanguage;

            EventBus.GetEvent<DialogMessageTranslatedEvent>().Publish(args);
        }
    }
}
