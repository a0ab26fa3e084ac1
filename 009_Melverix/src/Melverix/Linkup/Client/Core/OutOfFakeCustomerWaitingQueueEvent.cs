/*
 * Prism pub/sub event whose payload carries the SessionContext concerned, set once in the
 * constructor and read-only to subscribers.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class OutOfFakeCustomerWaitingQueueEvent : PubSubEvent<OutOfFakeCustomerWaitingQueueEventArgs>
    {
    }

    public class OutOfFakeCustomerWaitingQueueEventArgs
    {
        public SessionContext SessionContext { get; private set; }
        public OutOfFakeCustomerWaitingQueueEventArgs(SessionContext session)
        {
            this.SessionContext = session;
        }

    }
}
