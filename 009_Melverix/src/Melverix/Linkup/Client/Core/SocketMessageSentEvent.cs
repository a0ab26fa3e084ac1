/*
 * Prism pub/sub event that hands subscribers a SocketPackage, wrapped in an args object whose
 * property is set only by its constructor and cannot be changed afterwards.
 */
using Prism.Events;
using Melverix.Linkup.SocketContract;

namespace Melverix.Linkup.Client.Core
{
    public class SocketMessageSentEvent : PubSubEvent<SocketMessageSentEventArgs>
    {
        public SocketMessageSentEvent()
        {
        }
    }

    public class SocketMessageSentEventArgs
    {
        public SocketPackage SocketPackage { get; private set; }

        public SocketMessageSentEventArgs(SocketPackage socketPackage)
        {
            SocketPackage = socketPackage;
        }
    }
}
