/*
 * Prism pub-sub event carrying StaffStatusChangedEventArgs; it adds no members of its own.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    public class StaffStatusChangedEvent : Prism.Events.PubSubEvent<StaffStatusChangedEventArgs>
    {
    }
}
