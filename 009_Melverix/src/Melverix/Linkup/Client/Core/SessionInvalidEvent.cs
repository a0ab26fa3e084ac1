/*
 * Prism pub/sub event with a single SessionContext payload, stored by reference in the constructor
 * and not reassignable afterwards.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SessionInvalidEvent : PubSubEvent<SessionInvalidEventArgs>
    {
    }

    public class SessionInvalidEventArgs
    {
        public SessionContext SessionContext { get; private set; }

        public SessionInvalidEventArgs(SessionContext session)
        {
            SessionContext = session;
        }
    }
}
