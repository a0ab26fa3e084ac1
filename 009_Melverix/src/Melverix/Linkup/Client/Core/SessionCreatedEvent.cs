/*
 * Prism pub/sub event whose payload holds a single SessionContext, assigned in the constructor and
 * read-only from outside.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SessionCreatedEvent : PubSubEvent<SessionCreatedEventArgs>
    {
    }

    public class SessionCreatedEventArgs
    {
        public SessionContext SessionContext { get; private set; }     

        public SessionCreatedEventArgs(SessionContext session)
        {
            SessionContext = session;
        }
    }
}
