/*
 * Prism pub/sub event carrying one SessionContext as payload; the reference is fixed when the
 * payload is constructed.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SessionActivatedEvent : PubSubEvent<SessionActivatedEventArgs>
    {
    }

    public class SessionActivatedEventArgs
    {
        public SessionContext SessionContext { get; private set; }

        public SessionActivatedEventArgs(SessionContext session)
        {
            SessionContext = session;
        }
    }
}
