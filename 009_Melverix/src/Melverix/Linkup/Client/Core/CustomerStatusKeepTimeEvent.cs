/*
 * Carries a staff online status together with a time span through Prism's event aggregator;
 * subscribers read both values, which are fixed at construction by private setters.
 */
using Prism.Events;
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class CustomerStatusKeepTimeEvent : PubSubEvent<CustomerStatusKeepTimeEventArgs>
    {
    }

    public class CustomerStatusKeepTimeEventArgs
    {
        public TimeSpan TimeSpan { get; private set; }
        public EnumStaffOnlineStatus Status { get; private set; }
        public CustomerStatusKeepTimeEventArgs(TimeSpan timeSpan, EnumStaffOnlineStatus status)
        {
            TimeSpan = timeSpan;
            Status = status;
        }

    }
}
