/*
 * Prism pub/sub event used purely as a signal, since its payload class holds no data.
 */
using Prism.Events;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{
    public class IdleCustomerListUpdatedEvent : PubSubEvent<IdleCustomerListUpdatedEventArgs>
    {
    }

    public class IdleCustomerListUpdatedEventArgs
    {
        public IdleCustomerListUpdatedEventArgs()
        {
        }
    }


}
