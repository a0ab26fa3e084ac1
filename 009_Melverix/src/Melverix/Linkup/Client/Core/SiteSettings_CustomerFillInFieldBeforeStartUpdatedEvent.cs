/*
 * Prism event with no payload; subscribers receive only the notification.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_CustomerFillInFieldBeforeStartUpdatedEvent : PubSubEvent
    {
    }
}
