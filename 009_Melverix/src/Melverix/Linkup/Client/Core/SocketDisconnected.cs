/*
 * Prism pub/sub event with no payload, so subscribers receive only the notification.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class SocketDisconnected : PubSubEvent
    {
    }
}
