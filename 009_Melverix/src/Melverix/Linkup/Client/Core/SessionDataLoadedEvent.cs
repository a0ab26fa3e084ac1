/*
 * Prism pub/sub event wrapping one SessionContext; subscribers can read it but not replace it,
 * since the setter is private.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SessionDataLoadedEvent : PubSubEvent<SessionDataLoadedEventArgs>
    {
    }

    public class SessionDataLoadedEventArgs
    {
        public SessionContext SessionContext { get; private set; }

        public SessionDataLoadedEventArgs(SessionContext session)
        {
            SessionContext = session;
        }
    }
}
