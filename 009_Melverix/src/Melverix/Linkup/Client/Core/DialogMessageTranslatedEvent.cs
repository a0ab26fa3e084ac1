/*
 * Prism pub/sub event carrying a translation result for one dialog message. Only the session and
 * message ids come through the constructor; the flag, the nullable customer id and the three
 * strings stay false or null until the publisher assigns them.
 */
using Prism.Events;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class DialogMessageTranslatedEvent : PubSubEvent<DialogMessageTranslatedEventArgs>
    {
    }

    public class DialogMessageTranslatedEventArgs
    {
        public Guid SessionId { get; set; }

        public Guid? CustomerId { get; set; }

        public Guid DialogMessageId { get; set; }

        public bool Translated { get; set; }

        public string ContentLanguage { get; set; }

        public string TranslatedContent { get; set; }

        public string TranslatedContentLanguage { get; set; }

        public DialogMessageTranslatedEventArgs(Guid sessionId, Guid dialogMessageId)
        {
            SessionId = sessionId;
            DialogMessageId = dialogMessageId;
        }
    }
}
