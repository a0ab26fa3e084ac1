/*
 * Prism pub/sub event pairing a DialogMessage with the SessionContext it belongs to; both
 * references are fixed at construction and handed unchanged to subscribers.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class DialogMessagePushedEvent : PubSubEvent<DialogMessagePushedEventArgs>
    {
    }

    public class DialogMessagePushedEventArgs
    {
        public SessionContext SessionContext { get; private set; }
        public DialogMessage Message { get; private set; }

        public DialogMessagePushedEventArgs(SessionContext session, DialogMessage message)
        {
            this.SessionContext = session;
            this.Message = message;
        }
    }
}
