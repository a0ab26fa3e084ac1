/*
 * Prism pub/sub event carrying the SessionContext it concerns; the private setter keeps the
 * reference fixed after construction.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SessionDestroyedEvent : PubSubEvent<SessionDestroyedEventArgs>
    {
    }

    public class SessionDestroyedEventArgs
    {
        public SessionContext SessionContext { get; private set; }

        public SessionDestroyedEventArgs(SessionContext session)
        {
            SessionContext = session;
        }
    }
}
