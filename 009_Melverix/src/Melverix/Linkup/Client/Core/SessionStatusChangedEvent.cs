/*
 * Prism pub/sub event carrying a SessionContext and its earlier EnumSessionStatus, so subscribers
 * can compare old with current status; both are fixed at construction.
 */
using Prism.Events;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{
    public class SessionStatusChangedEvent : PubSubEvent<SessionStatusChangedEventArgs>
    {
    }

    public class SessionStatusChangedEventArgs
    {
        public EnumSessionStatus OldStatus { get; private set; }

        public SessionContext SessionContext { get; private set; }

        public SessionStatusChangedEventArgs(SessionContext session, EnumSessionStatus oldStatus)
        {
            this.SessionContext = session;
            this.OldStatus = oldStatus;
        }
    }
}
