/*
 * Prism pub/sub event that identifies a removed dialog message by ids alone: the session id is
 * nullable, the customer and message ids are not, and all three stay settable after construction.
 */
using Prism.Events;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class DialogMessageRemovedEvent : PubSubEvent<DialogMessageRemovedEventArgs>
    {
    }

    public class DialogMessageRemovedEventArgs
    {
        public Guid? SessionId { get; set; }

        public Guid CustomerId { get; set; }

        public Guid DialogMessageId { get; set; }

        public DialogMessageRemovedEventArgs(Guid? sessionId, Guid customerId, Guid dialogMessageId)
        {
            SessionId = sessionId;
            CustomerId = customerId;
            DialogMessageId = dialogMessageId;
        }
    }
}
